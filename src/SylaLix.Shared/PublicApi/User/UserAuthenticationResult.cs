/*
 * Carries the authenticated user, null by default, together with its authentication data.
 */
using SylaLix.Shared.PublicApi.Auth;

namespace SylaLix.Shared.PublicApi.User;

public class UserAuthenticationResult
{
    public User AuthenticatedUser { get; init; } = null;
    public AuthenticationData AuthenticationData { get; init; }
}
