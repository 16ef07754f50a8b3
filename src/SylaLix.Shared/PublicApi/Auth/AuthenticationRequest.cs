/*
 * Email-and-password login input; both must be non-empty, and the email must be well-formed when
 * validated.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Auth;

public class AuthenticationRequest
{
    [Required(AllowEmptyStrings = false)]
    [EmailAddress]
    public string Email { get; init; }

    [Required(AllowEmptyStrings = false)]
    public string Password { get; init; }

    /// <summary>
    /// With no parameterless constructor, System.Text.Json binds email and password through this
    /// constructor by matching parameter names.
    /// </summary>
    public AuthenticationRequest(string email, string password)
    {
        Email = email;
        Password = password;
    }
}
