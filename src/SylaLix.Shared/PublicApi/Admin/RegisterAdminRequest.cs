/*
 * Input for registering a new admin, checked by data-annotation validation: names and email must
 * be non-empty, email and phone well-formed, and phone may be left out.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Admin;

public class RegisterAdminRequest
{
    [Required]public int FromAdminId { get; init; }
    [Required]public int RoleId { get; init; }
    [Required(AllowEmptyStrings = false)]public string FirstName { get; init; }
    [Required(AllowEmptyStrings = false)]public string LastName { get; init; }
    [Required(AllowEmptyStrings = false)][EmailAddress]public string Email { get; init; }
    [Phone]public string? Phone { get; init; }
}
