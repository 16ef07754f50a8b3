namespace SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

/// <summary>
/// Represents an amount type either percentage or absolute
/// </summary>
public enum DiscountAmountType
{
    /// <summary>
    /// Represents percentage value type
    /// </summary>
    Percentage,
    /// <summary>
    /// Represents absolute value type
    /// </summary>
    Absolute
}
