/*
 * An immutable link of a role to a module with an access type.
 */
namespace SylaLix.Shared.PublicApi.RoleModule;

public class RoleModuleRequest
{
    public int RoleId { get; init; }
    public int ModuleId { get; init; }
    public AccessType AccessType { get; init; }
}
