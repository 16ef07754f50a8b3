/*
 * Carries the access level an admin holds, as one AccessType value.
 */
using SylaLix.Shared.PublicApi.RoleModule;

namespace SylaLix.Shared.PublicApi.Admin;

public class AdminAccessTypeResult
{
    public AccessType AccessType { get; init; }
}
