/*
 * A pedal element with its value range and a position.
 */
namespace SylaLix.Shared.PublicApi.Pedal;

public class Knob : PedalElement
{
    public KnobValue Values { get; set; }
    public uint Position { get; set; }
}
