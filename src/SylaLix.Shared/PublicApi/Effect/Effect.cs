using SylaLix.Shared.PublicApi.Base.Interfaces;
using SylaLix.Shared.PublicApi.Pedal;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.Effect;

/// <summary>
/// A sellable effect. Its price and identity come from PaidItem.
/// </summary>
public class Effect : PaidItem, IDescribed
{
    public string? Name { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// Overrides the base default so a new effect reports Effect.
    /// </summary>
    public override PaidItemType ItemType { get; set; } = PaidItemType.Effect;

    /// <summary>
    /// Effect creator's name
    /// </summary>
    public string? Author { get; set; }
    
    /// <summary>
    /// Property to mark effect as hidden in the user's list
    /// </summary>
    public bool IsHidden { get; set; }
    /// <summary>
    /// Declared as IEnumerable, so callers cannot add to it in place without replacing it.
    /// </summary>
    public IEnumerable<string> Colors { get; set; } = new List<string>();
    /// <summary>
    /// The qualified name is needed because the Pedal namespace shares this name.
    /// </summary>
    public Pedal.Pedal Pedal { get; set; } = new();

    /// <summary>
    /// Category object, that holds Effects with the same style for e.g. Reverb, Overdrive etc.
    /// </summary>
    public List<EffectCategory> EffectCategories { get; set; } = new();

    /// <summary>
    /// Each entry is tagged with a kind, such as download or demo audio.
    /// </summary>
    public List<EffectUrl> EffectUrls { get; set; } = new();
    public List<EffectCharacteristic> EffectCharacteristics { get; set; } = new();

    /// <summary>
    /// Holds a System.Version. That version may be null.
    /// </summary>
    public EffectVersion EffectVersion { get; set; } = new();
}
