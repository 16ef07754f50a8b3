/*
 * Carries the hash sent with a firmware upload, empty by default.
 */
namespace SylaLix.Shared.PublicApi.Firmware;

public class FirmwareUploadRequest
{
    public string Hash { get; init; } = string.Empty;
}
