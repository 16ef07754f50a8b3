/*
 * Sets a new password; it needs a well-formed email plus a non-empty recovery token and password.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.User;

public class UserPasswordRequest
{
    [EmailAddress, Required]
    public string Email { get; init; }

    [Required(AllowEmptyStrings = false)]
    public string PasswordRecoveryToken { get; init; }

    [Required(AllowEmptyStrings = false)]
    public string Password { get; init; }
}
