namespace SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

/// <summary>
/// Tells which granted permissions bundle to refer to DiscountAction
/// </summary>
public enum DiscountActionLimitType
{
    /// <summary>
    /// Those DiscountActions, that are referring to Permissive type bundles, will be applied each time the user has active subscription received from any purchased bundles
    /// </summary>
    Permissive,
    /// <summary>
    /// Those DiscountActions, that are referring to Restrictive type bundles, will be applied each time the user purchases EffectBundle
    /// </summary>
    Restrictive
}
