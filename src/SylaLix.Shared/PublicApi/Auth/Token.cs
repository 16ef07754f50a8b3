/*
 * A token string and its expiration time, stored as a 64-bit number.
 */
namespace SylaLix.Shared.PublicApi.Auth;

public class Token
{
    public string? Value { get; set; }
    public long ExpirationTime { get; set; }
}
