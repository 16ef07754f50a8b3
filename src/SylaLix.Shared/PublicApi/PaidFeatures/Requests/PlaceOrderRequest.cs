/*
 * An order together with the discount actions to apply, each given only as an id and a Guid.
 */
using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures.Requests;

public class PlaceOrderRequest
{
    public Order Order { get; set; } = new();
    public List<IdentifiedUnit> DiscountActions { get; set; } = new();
}
