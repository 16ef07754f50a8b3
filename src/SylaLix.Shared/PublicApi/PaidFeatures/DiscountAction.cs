/*
 * Describes a promotion: how its validity is judged, a time window that starts at StartDate and
 * lasts Duration, an optional overall discount, per-product discounts and a promo code.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SylaLix.Shared.Converters;
using SylaLix.Shared.PublicApi.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class DiscountAction : IdentifiedUnit
{
    public PromotionValidity Validity { get; set; }
    public DateTime StartDate { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Computed on each read, so changing StartDate or Duration moves it; with the default
    /// StartDate it is Duration counted from DateTime.MinValue.
    /// </summary>
    public DateTime EndDate => StartDate + Duration;

    [JsonConverter(typeof(TimeSpanJsonConverter))]
    public TimeSpan Duration { get; set; }
    public OverallDiscount OverallDiscount { get; set; } = null;
    public List<SelectiveDiscount> SelectiveDiscounts { get; set; } = new List<SelectiveDiscount>();
    public string PromoCode { get; set; } = string.Empty;
}
