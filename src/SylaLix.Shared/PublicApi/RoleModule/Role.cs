/*
 * A role with its name, the module accesses it grants and the admins assigned to it.
 */
using System.Collections.Generic;
using SylaLix.Shared.PublicApi.Admin;

namespace SylaLix.Shared.PublicApi.RoleModule;

public class Role
{
    public int Id { get; set; }
    public string Name { get; set; }
    public IEnumerable<ModuleAccess> RoleModules { get; set; }
    public IEnumerable<Admin.Admin> Admins { get; set; }
}
