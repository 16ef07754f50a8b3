/*
 * Request body carrying a role's non-empty name and its module accesses for an update; the
 * accesses default to an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.RoleModule;

public class UpdateRoleModuleRequest
{
    [Required(AllowEmptyStrings = false)]
    public string RoleName { get; init; }

    [Required]
    public IEnumerable<ModuleAccessRequest> ModuleAccesses { get; init; } = new List<ModuleAccessRequest>();
}
