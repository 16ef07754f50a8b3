using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

/// <summary>
/// Discount has additional property which defines item this promotion is needed for.
/// If there is no value in Product - this promotion will apply to any product
/// </summary>
public class SelectiveDiscount : Discount
{
    /// <summary>
    /// Fixed to Selective for this type. The setter ignores its value, so deserialisation cannot
    /// change it.
    /// </summary>
    public override PromotionDistribution Distribution { get => PromotionDistribution.Selective; set { } }
    /// <summary>
    /// Defines product for which this promotion is needed
    /// </summary>
    public PaidItem Product { get; set; } = new();

    /// <summary>
    /// This value is derived and not serialised. A Percentage discount is free only when Amount is
    /// exactly 1, so 1 means 100%. An Absolute discount is free when Amount equals the price, e.g.
    /// Price 5 and Amount 5. A null Product gives null here, and null is never equal to 0, so the
    /// result is false.
    /// </summary>
    [JsonIgnore]
    public override bool FreeOfCharge =>
        AmountType == DiscountAmountType.Percentage && Amount.Equals(1d) ||
        AmountType == DiscountAmountType.Absolute && Product?.Price - Amount == 0d;
}
