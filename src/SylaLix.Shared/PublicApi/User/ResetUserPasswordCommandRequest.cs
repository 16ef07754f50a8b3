/*
 * Carries the required, well-formed email for a password reset.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.User;

public class ResetUserPasswordCommandRequest
{
    [EmailAddress, Required]
    public string Email { get; init; }
}
