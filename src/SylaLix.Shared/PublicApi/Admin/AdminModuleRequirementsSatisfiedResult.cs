/*
 * Empty result type with no members; only the type itself is returned.
 */
namespace SylaLix.Shared.PublicApi.Admin;

public class AdminModuleRequirementsSatisfiedResult
{
}
