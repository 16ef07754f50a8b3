/*
 * Minimal identity made of an optional string id and email.
 */
namespace SylaLix.Shared.PublicApi.Auth;

public class AuthenticationIdentity
{
    public string? Id { get; set; }
    public string? Email { get; set; }
}
