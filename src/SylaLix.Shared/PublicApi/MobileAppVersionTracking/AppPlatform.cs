/*
 * Mobile platforms whose app versions are tracked.
 */
namespace SylaLix.Shared.PublicApi.MobileAppVersionTracking;

public enum AppPlatform
{
    Android,
    iOS
}
