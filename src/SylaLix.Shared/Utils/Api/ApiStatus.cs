namespace SylaLix.Shared.Utils.Api;

/// <summary>
/// Values of ApiResponse.Status.
/// </summary>
public static class ApiStatus
{
    public const int Ok = 200;
}
