/*
 * A name and value pair describing one trait of an effect.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public class EffectCharacteristic
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Value { get; set; }
}
