using SylaLix.Shared.PublicApi.Base;
using SylaLix.Shared.PublicApi.Effect;

namespace SylaLix.Shared.PublicApi.Pedal;

public class Pedal : IdentifiedUnit
{
    /// <summary>
    /// The size of the grid that the elements' DrawAreas are placed on.
    /// </summary>
    public int GridWidth { get; set; }
    public int GridHeight { get; set; }

    /// <summary>
    /// Nullable even though both lists start empty, because JSON null can still assign null.
    /// </summary>
    public List<Led>? Leds { get; set; } = new();
    public List<Knob>? Knobs { get; set; } = new();
}
