/*
 * Describes a discount as an amount plus whether that amount is absolute or a fraction.
 */
using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class Discount : IdentifiedUnit
{
    public double Amount { get; set; } = 0;
    public DiscountAmountType AmountType { get; set; } = DiscountAmountType.Absolute;

    /// <summary>
    /// True only for a percentage amount of exactly 1, so a percentage Amount is a fraction where 1
    /// means the whole price.
    /// </summary>
    [JsonIgnore]
    public virtual bool FreeOfCharge => Amount == 1 && AmountType == DiscountAmountType.Percentage;

    public virtual PromotionDistribution Distribution { get; set; }
}
