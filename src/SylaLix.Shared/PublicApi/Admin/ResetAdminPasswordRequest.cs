/*
 * Completes a password reset with the admin id, its recovery token and the new password; both
 * strings must be non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Admin;

public class ResetAdminPasswordRequest
{
    [Required] public int AdminId { get; init; }
    [Required(AllowEmptyStrings = false)] public string PasswordRecoveryToken { get; init; }
    [Required(AllowEmptyStrings = false)] public string Password { get; init; }
}
