/*
 * One part of an effect's visual layout, with an integer id, a Guid, its kind, and lists of
 * characteristics and image placements that both start empty.
 */
using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.Effect;

public class EffectComponent
{
    public int Id { get; set; }
    public Guid Uuid { get; set; }
    public string? Name { get; set; }
    public List<EffectComponentCharacteristic> EffectComponentCharacteristics { get; set; } = new();
    public List<EffectComponentImage> EffectComponentImages { get; set; } = new();
    public ComponentType Type { get; set; }
}
