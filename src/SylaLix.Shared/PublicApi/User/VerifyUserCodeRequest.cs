/*
 * Pairs a required, well-formed email with a verification code that has no validation attributes.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.User;

public class VerifyUserCodeRequest
{
    [EmailAddress, Required]
    public string Email { get; init; }

    public string VerificationCode { get; init; }
}
