/*
 * Carries a refresh token to exchange for new authentication; the token must be non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Auth;

public class RefreshAuthRequest
{
    [Required(AllowEmptyStrings = false)]
    public string RefreshToken { get; init; }

    public RefreshAuthRequest(string refreshToken)
    {
        RefreshToken = refreshToken;
    }
}
