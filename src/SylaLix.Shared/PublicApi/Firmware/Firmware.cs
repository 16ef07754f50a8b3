/*
 * A firmware release: its version, download URL and hash; the strings default to empty.
 */
namespace SylaLix.Shared.PublicApi.Firmware;

public class Firmware
{
    public FirmwareVersion Version { get; set; } = default!;
    public string DownloadUrl { get; set; } = string.Empty;
    public string Hash { get; set; } = string.Empty;
}
