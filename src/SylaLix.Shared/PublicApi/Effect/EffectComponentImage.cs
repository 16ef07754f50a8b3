/*
 * Places an image inside a component: the rectangle starts at StartX, StartY and spans Width by
 * Height.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public class EffectComponentImage
{
    public int Id { get; set; }
    public Guid Uuid { get; set; }
    public double StartX { get; set; }
    public double StartY { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public string? ImageUrl { get; set; }
}
