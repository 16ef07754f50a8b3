/*
 * Empty result for tracking a new app version; it carries no fields.
 */
namespace SylaLix.Shared.PublicApi.MobileAppVersionTracking;

public class TrackNewVersionResult
{
}
