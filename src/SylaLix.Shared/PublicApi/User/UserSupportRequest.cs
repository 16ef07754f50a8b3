/*
 * Carries a name and a phone number, neither with validation attributes.
 */
namespace SylaLix.Shared.PublicApi.User;

public class UserSupportRequest
{
    public string Name { get; init; }
    public string PhoneNumber { get; init; }
}
