/*
 * Wraps the user as it stands after an update.
 */
using SylaLix.Shared.PublicApi.User;

namespace SylaLix.Shared.PublicApi.User;

public class UserUpdatedResult
{
    public User UpdatedUser { get; init; }
}
