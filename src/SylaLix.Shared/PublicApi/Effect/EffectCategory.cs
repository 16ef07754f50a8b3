/*
 * A named category with a logo and the effects in it; Effect lists its categories in turn.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public class EffectCategory
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Logo { get; set; }
    public List<Effect> Effects { get; set; } = new();
}
