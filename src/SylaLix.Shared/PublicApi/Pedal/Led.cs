/*
 * Pairs the pedal elements drawn for a lit and an unlit LED.
 */
namespace SylaLix.Shared.PublicApi.Pedal;

public class Led
{
    public PedalElement LedOn { get; set; }
    public PedalElement LedOff { get; set; }
}
