/*
 * Empty class with no members; only its type can carry meaning.
 */
namespace SylaLix.Shared.PublicApi.User;

public class UserNotExistsResult;
