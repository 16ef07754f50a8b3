/*
 * One URL attached to an effect, tagged with what it points to.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public class EffectUrl
{
    public string? Url { get; set; }
    public EffectUrlType UrlType { get; set; }
}
