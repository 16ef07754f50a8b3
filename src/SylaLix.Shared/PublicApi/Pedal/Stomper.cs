/*
 * Pairs the pedal elements drawn for the stomper pressed and released.
 */
namespace SylaLix.Shared.PublicApi.Pedal;

public class Stomper
{
    public PedalElement StomperDown { get; set; }
    public PedalElement StomperUp { get; set; }
}
