using SylaLix.Shared.PublicApi.Base.Interfaces;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;
using SylaLix.Shared.PublicApi.Effect;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

/// <summary>
/// A paid item that grants a list of effects for the Validity period.
/// </summary>
public class Subscription : PaidItem, IDescribed
{
    public string? Name { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// Subscription valid period
    /// </summary>
    public TimeSpan? Validity { get; set; } = TimeSpan.Zero;
    /// <summary>
    /// List of effects allowed by this subscription
    /// </summary>
    public List<Effect.Effect> Effects { get; set; } = new();

    /// <summary>
    /// Overrides the base default so a new subscription reports Subscription. The value can still
    /// be set.
    /// </summary>
    public override PaidItemType ItemType { get; set; } = PaidItemType.Subscription;
}
