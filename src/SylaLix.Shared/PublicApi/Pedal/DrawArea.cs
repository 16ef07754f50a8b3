using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.Pedal;

/// <summary>
/// The <b>DrawArea</b> represents grid unit's area with start point,
/// height and width of that area.
/// A rectangle given by its start corner plus width and height.
/// </summary>
public class DrawArea : IdentifiedUnit
{
    /// <summary>
    /// Grid start point X
    /// </summary>
    public double StartX { get; set; }
    /// <summary>
    /// Grid start point Y
    /// </summary>
    public double StartY { get; set; }
    /// <summary>
    /// Grid area width
    /// </summary>
    public double Width { get; set; }
    /// <summary>
    /// Grid area height
    /// </summary>
    public double Height { get; set; }
}
