/*
 * Carries a single active or inactive flag.
 */
namespace SylaLix.Shared.PublicApi.Utils;

public class SetStateRequest
{
    public bool IsActive { get; init; }
}
