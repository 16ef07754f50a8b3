/*
 * New field values for an admin; names must be non-empty, while email and phone are optional and
 * have no format check.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Admin;

public class UpdateAdminRequest
{
    [Required(AllowEmptyStrings = false)] public string FirstName { get; set; }
    [Required(AllowEmptyStrings = false)] public string LastName { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    [Required] public int RoleId { get; set; }
}
