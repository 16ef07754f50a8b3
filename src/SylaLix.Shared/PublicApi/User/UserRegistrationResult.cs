/*
 * Carries the email of a registered user.
 */
namespace SylaLix.Shared.PublicApi.User;

public class UserRegistrationResult
{
    public string Email { get; init; }
}
