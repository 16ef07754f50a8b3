/*
 * Groups an id with an access token and a refresh token, each optional.
 */
namespace SylaLix.Shared.PublicApi.Auth;

public class AuthenticationData
{
    public string? Id { get; set; }
    public Token? AccessToken { get; set; }
    public Token? RefreshToken { get; set; }
}
