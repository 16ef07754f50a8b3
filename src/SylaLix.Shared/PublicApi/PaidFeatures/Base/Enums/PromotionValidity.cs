namespace SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

/// <summary>
/// Tells whether promotion action has unlimited use. Limited use could store amount of own copies or time left.
/// </summary>
public enum PromotionValidity
{
    /// <summary>
    /// Promo action has trial use. So user is limited in effects use. Limits could store to TrialLimitCollection.
    /// Requires to create one additional EffectBundle represents discount for specified items from TrialLimitCollection.
    /// </summary>
    Trial,
    /// <summary>
    /// Promo action has limited use. Limits could store to LimitCollection.
    /// </summary>
    Limited,
    /// <summary>
    /// Promo action has unlimited use.
    /// </summary>
    Perpetual
}
