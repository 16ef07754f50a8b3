/*
 * Sets an admin's password with a password token; the token and the new password must both be
 * non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Admin;

public class SetAdminPasswordRequest
{
    [Required] public int AdminId { get; init; }
    [Required(AllowEmptyStrings = false)] public string PasswordToken { get; init; }
    [Required(AllowEmptyStrings = false)] public string Password { get; init; }
}
