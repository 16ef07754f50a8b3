using System.Collections.Generic;
using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.Pedal;

public class Pedal : IdentifiedUnit, IPedalElement
{
    public DrawArea DrawArea { get; set; }
    public string ImageUrl { get; set; }
    /// <summary>
    /// The size of the grid that the elements' DrawAreas are placed on.
    /// </summary>
    public int GridWidth { get; set; }
    public int GridHeight { get; set; }

    /// <summary>
    /// Nullable even though it starts empty, because JSON null can still assign null.
    /// </summary>
    public List<Led>? Leds { get; set; } = new();
    /// <summary>
    /// Knobs and Images start empty; Led and Stomper stay null unless set.
    /// </summary>
    public List<Knob> Knobs { get; set; } = new List<Knob>();
    public List<PedalElement> Images { get; set; } = new List<PedalElement>();
    public Led Led { get; set; }
    public Stomper Stomper { get; set; }
    public double CpuWeight { get; set; }
}
