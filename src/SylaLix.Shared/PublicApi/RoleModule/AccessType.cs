/*
 * Access levels, from disabled through read-only to full.
 */
namespace SylaLix.Shared.PublicApi.RoleModule;

public enum AccessType
{
    Disabled,
    ReadOnly,
    Full
}
