using System.Collections.Generic;

namespace SylaLix.Shared.PublicApi.Pedal;

public class Pedal : PedalElement
{
    /// <summary>
    /// Knobs and Images start empty; Led and Stomper stay null unless set.
    /// </summary>
    public List<Knob> Knobs { get; set; } = new List<Knob>();
    public List<PedalElement> Images { get; set; } = new List<PedalElement>();
    public Led Led { get; set; }
    public Stomper Stomper { get; set; }
    public double CpuWeight { get; set; }
}
