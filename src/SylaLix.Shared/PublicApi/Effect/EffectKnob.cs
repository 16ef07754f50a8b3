/*
 * A knob's range and default value; by default it runs from 0 to 1 in steps of 0.01, which is 100
 * steps, and starts at 0.5.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public class EffectKnob
{
    public string? Name { get; set; }
    public string? Suffix { get; set; }
    public float Min { get; set; } = 0f;
    public float Max { get; set; } = 1f;
    public float Step { get; set; } = 0.01f;
    public float StartingValue { get; set; } = 0.5f;
    public int PositionId { get; set; } = 0;
}
