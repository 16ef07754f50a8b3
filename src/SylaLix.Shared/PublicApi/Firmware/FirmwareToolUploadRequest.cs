/*
 * Names the platform a firmware tool upload targets.
 */
using SylaLix.Shared.PublicApi.Utils;

namespace SylaLix.Shared.PublicApi.Firmware;

public class FirmwareToolUploadRequest
{
    public Platform Platform { get; init; }
}
