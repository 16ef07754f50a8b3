/*
 * Returns the integer id given to a newly registered admin.
 */
namespace SylaLix.Shared.PublicApi.Admin;

public class AdminRegistrationResult
{
    public int AdminId { get; init; }
}
