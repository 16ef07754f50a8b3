/*
 * Maps the shared Firmware and FirmwareVersion models to the reactive visual classes the UI binds
 * to, and maps a remote visual back to a Firmware model.
 */
using SylaLix.Shared.PublicApi.Firmware;

namespace SylaLix.Desktop.UI.Models.Firmware;

using Firmware = SylaLix.Shared.PublicApi.Firmware.Firmware;

public static class FirmwareExtension
{
    public static RemoteFirmwareVisual ToVisual(this Firmware model)
    {
        // Every visual built here gets Exists = true, but ToModel drops Exists, so a round trip
        // keeps only Version and the download address.
        return new RemoteFirmwareVisual
        {
            Version = model.Version,
            DownloadUri = model.DownloadUrl,
            Exists = true
        };
    }

    public static Firmware ToModel(this RemoteFirmwareVisual visual)
    {
        return new Firmware
        {
            Version = visual.Version,
            DownloadUrl = visual.DownloadUri
        };
    }

    public static LocalFirmwareVisual ToVisual(this FirmwareVersion model)
    {
        return new LocalFirmwareVisual()
        {
            Version = model,
            Exists = true,
        };
    }
}
