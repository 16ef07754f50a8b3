/*
 * Extends FirmwareVisual with a change-notifying download address, which starts as an empty string
 * rather than null.
 */
using SylaLix.Shared.PublicApi.Firmware;
using ReactiveUI;

namespace SylaLix.Desktop.UI.Models.Firmware;

public class RemoteFirmwareVisual : FirmwareVisual
{
    private string _downloadUri = "";

    public string DownloadUri
    {
        get => _downloadUri;
        set => this.RaiseAndSetIfChanged(ref _downloadUri, value);
    }
}
