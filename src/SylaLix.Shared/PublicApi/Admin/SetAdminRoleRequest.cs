/*
 * Carries three integer ids: the admin to change, the role to give, and FromAdminId.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Admin;

public class SetAdminRoleRequest
{
    [Required] public int FromAdminId { get; init; }
    [Required] public int RoleId { get; init; }
    [Required] public int AdminId { get; init; }
}
