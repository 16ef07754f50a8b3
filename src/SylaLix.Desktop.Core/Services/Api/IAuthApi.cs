/*
 * Refit interface for email login and token refresh; the refresh call sends its token as a Bearer
 * Authorization header.
 */
using SylaLix.Shared.PublicApi.Auth;
using Refit;

namespace SylaLix.Desktop.Core.Services.Api;

public interface IAuthApi
{
    [Post("/users/auth/email")]
    Task<TResult> LoginByEmailAsync<TResult>([Body] AuthenticationRequest request);
    [Post("/users/refresh")]
    Task<TResult> RefreshToken<TResult>([Body] RefreshAuthRequest request, [Authorize("Bearer")] string authToken);
}
