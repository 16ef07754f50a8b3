/*
 * Registers a new app version for a platform and app identifier; update is optional by default,
 * and the message is empty unless one is given.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.MobileAppVersionTracking;

public class TrackNewVersionRequest
{
    [Required] public AppPlatform CurrentPlatform { get; init; }
    [Required] public Version TrackVersion { get; init; } = null!;
    [Required] public string AppIdentifier { get; init; } = null!;
    public bool RequiresUpdate { get; init; } = false;
    public string Message { get; init; } = string.Empty;
}
