/*
 * Has the same fields as the registration request, except that the phone here is required,
 * non-empty and well formed, alongside required names and email.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.User;

public class UserPhoneRequest
{
    [Required(AllowEmptyStrings = false)]
    public string FirstName { get; init; }

    [Required(AllowEmptyStrings = false)]
    public string LastName { get; init; }

    [Required(AllowEmptyStrings = false), EmailAddress]
    public string Email { get; init; }

    [Required(AllowEmptyStrings = false), Phone]
    public string Phone { get; init; }
    public bool Subscribed { get; init; }
    public bool ConfirmedAgreement { get; init; }
}
