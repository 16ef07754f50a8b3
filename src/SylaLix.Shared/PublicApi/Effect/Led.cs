/*
 * A pedal LED with a position, draw area and image URL, identified by both an int id and a Guid.
 */
using SylaLix.Shared.PublicApi.Base;
using SylaLix.Shared.PublicApi.Pedal;

namespace SylaLix.Shared.PublicApi.Effect;

public class Led : IdentifiedUnit, IPedalElement
{
    public int PositionId { get; set; }
    public DrawArea DrawArea { get; set; } = new();
    public string ImageUrl { get; set; } = null!;
}
