/*
 * Asks for the latest app version on the caller's platform.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.MobileAppVersionTracking;

public class LatestVersionRequest
{
    [Required] public AppPlatform CurrentPlatform { get; init; }
}
