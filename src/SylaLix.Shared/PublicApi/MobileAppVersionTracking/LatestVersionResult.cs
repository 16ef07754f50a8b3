/*
 * The latest app version with a link and a message, and whether the caller must update.
 */
namespace SylaLix.Shared.PublicApi.MobileAppVersionTracking;

public class LatestVersionResult
{
    public Version Version { get; init; } = null!;
    public string Link { get; init; } = null!;
    public string Message { get; init; } = null!;
    public bool RequiresUpdate { get; init; }
}
