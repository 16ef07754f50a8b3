namespace SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

/// <summary>
/// Tells whether promo action has limited use
/// </summary>
public enum DiscountActionAccessibility
{
    /// <summary>
    /// Promo action has unlimited use
    /// </summary>
    Unlimited,
    /// <summary>
    /// Promo action has limited use, limitations should be stored into DiscountActionLimitCollection
    /// </summary>
    Limited
}
