/*
 * Returns the admin as it stands after an update, or null.
 */
namespace SylaLix.Shared.PublicApi.Admin;

public class AdminUpdatedResult
{
    public Admin? UpdatedAdmin { get; init; }
}
