namespace SylaLix.Shared.PublicApi.Pedal;

/// <summary>
/// A rectangle given by its start corner plus width and height.
/// </summary>
public class DrawArea
{
    public double StartX { get; set; }
    public double StartY { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
}
