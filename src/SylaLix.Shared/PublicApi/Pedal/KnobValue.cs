/*
 * The numeric range, step size and display suffix of a knob's values.
 */
namespace SylaLix.Shared.PublicApi.Pedal;

public class KnobValue
{
    public double Min { get; set; }
    public double Max { get; set; }
    public double Step { get; set; }
    public string Suffix { get; set; }
}
