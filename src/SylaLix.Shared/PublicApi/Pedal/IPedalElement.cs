/*
 * Contract for pedal parts drawn from an image within a draw area, such as Led.
 */
namespace SylaLix.Shared.PublicApi.Pedal;

public interface IPedalElement
{
    public DrawArea DrawArea { get; set; }
    public string ImageUrl { get; set; }
}
