using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

/// <summary>
/// Discount has additional property which defines list of PaidItemType order should 
/// match to find this promotion suitable.
/// If ItemTypes list is empty - this promotion will apply to all different PaidItemTypes in order
/// </summary>
public class OverallDiscount : Discount
{
    /// <summary>
    /// Fixed to Overall for this type. The setter ignores its value, so deserialisation cannot change
    /// it.
    /// </summary>
    public override PromotionDistribution Distribution { get => PromotionDistribution.Overall; set { } }
    /// <summary>
    /// Defines list of item type order should match to find this promotion suitable.
    /// If ItemTypes list is empty - this promotion will apply to all different PaidItemTypes in order
    /// </summary>
    public List<PaidItemType> ItemTypes { get; set; } = new();
}
