/*
 * Input describing an effect to store: name, author and version are required, and it inherits
 * Price from PaidItemRequest.
 */
using System.ComponentModel.DataAnnotations;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.Effect;

public class EffectRequest : PaidItemRequest
{
    [Required] public string? Name { get; init; }

    public string? Description { get; init; }

    public override PaidItemType Type { get; init; } = PaidItemType.Effect;

    [Required] public string? Author { get; init; }

    public List<EffectComponent> EffectComponents { get; init; } = new();

    /// <summary>
    /// Categories are given as integer ids here, unlike Effect.EffectCategories, which holds full
    /// category objects.
    /// </summary>
    public List<int> EffectCategories { get; init; } = new();

    public List<EffectUrl> EffectUrls { get; init; } = new();

    public List<EffectCharacteristic> EffectCharacteristics { get; init; } = new();

    /// <summary>
    /// If the request leaves it out, it stays at new Version(), which is 0.0, so the Required check
    /// still passes.
    /// </summary>
    [Required] public Version Version { get; init; } = new();
}
