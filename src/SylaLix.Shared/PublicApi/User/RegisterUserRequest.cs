/*
 * Registration input checked by data annotations. Names and email are required and non-empty, and
 * email and phone must be well formed, with phone optional. UpdateUserRequest reuses the same
 * fields and rules.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.User;

public class RegisterUserRequest
{
    [Required(AllowEmptyStrings = false)]
    public string FirstName { get; init; }

    [Required(AllowEmptyStrings = false)]
    public string LastName { get; init; }

    [Required(AllowEmptyStrings = false), EmailAddress]
    public string Email { get; init; }

    [Phone]
    public string Phone { get; init; }
    public bool Subscribed { get; init; }
    public bool ConfirmedAgreement { get; init; }
}
public class UpdateUserRequest: RegisterUserRequest;
