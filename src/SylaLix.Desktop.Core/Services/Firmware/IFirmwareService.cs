/*
 * Describes the firmware update as steps that each take an UpdateSession and return a status with
 * a session: create it, read local and latest versions, download, connect to the pedal, upload,
 * then disconnect.
 */
using SylaLix.Desktop.Core.Services.Firmware.Models;
using SylaLix.Desktop.Core.Services.Firmware.Results;
using System.Diagnostics.CodeAnalysis;

namespace SylaLix.Desktop.Core.Services.Firmware;

public interface IFirmwareService
{
    public UpdateSession CreateUpdateSession();
    public UpdateSessionResult GetLatestLocalFirmwareVersion([NotNull] UpdateSession session);
    public Task<UpdateSessionResult> GetLatestFirmwareVersionAsync([NotNull] UpdateSession session);
    public Task<UpdateSessionResult> DownloadLatestVersionAsync([NotNull] UpdateSession session);
    public Task<UpdateSessionResult> ConnectToThePedalAsync([NotNull] UpdateSession session);
    public Task<UpdateSessionResult> UploadFirmwareToThePedalAsync([NotNull] UpdateSession session);

    void Disconnect(UpdateSession session);
}
