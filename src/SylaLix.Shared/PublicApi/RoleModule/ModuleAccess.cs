/*
 * Grants one access type on a module, referenced by its Id.
 */
namespace SylaLix.Shared.PublicApi.RoleModule;

public class ModuleAccess
{
    public int Id { get; init; }
    public int ModuleId { get; set; }
    public AccessType AccessType { get; set; }
}
