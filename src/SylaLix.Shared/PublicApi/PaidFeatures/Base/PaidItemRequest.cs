/*
 * Price and item type shared by requests for paid items; the type is Other unless overridden.
 */
namespace SylaLix.Shared.PublicApi.PaidFeatures.Base;

public class PaidItemRequest
{
    public double Price { get; init; }
    public virtual Enums.PaidItemType Type { get; init; } = Enums.PaidItemType.Other;
}
