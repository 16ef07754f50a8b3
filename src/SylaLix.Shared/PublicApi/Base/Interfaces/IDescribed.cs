/*
 * Contract for types with an optional name and description, such as Effect and Subscription.
 */
namespace SylaLix.Shared.PublicApi.Base.Interfaces;

public interface IDescribed
{
    string? Name { get; set; }
    string? Description { get; set; }
}
