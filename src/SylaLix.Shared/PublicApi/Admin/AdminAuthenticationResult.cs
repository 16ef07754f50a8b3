/*
 * Pairs the signed-in admin with the token data issued for that login.
 */
using SylaLix.Shared.PublicApi.Auth;

namespace SylaLix.Shared.PublicApi.Admin;

public class AdminAuthenticationResult
{
    public Admin? AuthenticatedAdmin { get; init; }
    public AuthenticationData? AuthenticationData { get; init; }
}
