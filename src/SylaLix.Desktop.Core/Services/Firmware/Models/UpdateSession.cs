/*
 * Carries one firmware update's state between service steps: local, latest and pedal versions or
 * hashes, the download flag, and, kept internal, the SSH and SFTP connections and the extracted
 * archive.
 */
using SylaLix.Desktop.Core.Services.Firmware.Results;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;
using SylaLix.Shared.PublicApi.Firmware;

namespace SylaLix.Desktop.Core.Services.Firmware.Models;

public class UpdateSession
{
    public bool HaveLocalFirmwares { get; internal set; }

    public FirmwareVersion LocalFirmwareVersion { get; set; }
    public global::SylaLix.Shared.PublicApi.Firmware.Firmware LatestFirmware { get; internal set; }
    /// <summary>
    /// Null until LatestFirmware is set; the hash falls back to an empty string.
    /// </summary>
    public FirmwareVersion LatestFirmwareVersion => LatestFirmware?.Version;
    public string LatestFirmwareHash => LatestFirmware?.Hash ?? string.Empty;
    public string LocalFirmwareHash { get; set; } = string.Empty;
    public string PedalFirmwareHash { get; set; } = string.Empty;
    public bool DownloadedLatestFirmware { get; internal set; }

    /// <summary>
    /// True only when an SFTP connection exists and reports Connected; the SSH connection isn't
    /// checked.
    /// </summary>
    public bool ConnectedPedal => SftpConnection?.Connected == true;

    internal ISshConnection SshConnection { get; set; }
    internal ISftpConnection SftpConnection { get; set; }
    internal string LocalSavePath { get; set; }
    internal UnpackResult UnpackResult { get; set; }

    /// <summary>
    /// Disconnects both connections only when the garbage collector finalizes the session, at no
    /// set time.
    /// </summary>
    ~UpdateSession()
    {
        SshConnection?.Disconnect();
        SftpConnection?.Disconnect();
    }
}
