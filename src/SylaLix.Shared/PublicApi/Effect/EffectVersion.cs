/*
 * Wraps an optional System.Version for an effect.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public class EffectVersion
{
    public Version? Version { get; set; }
}
