/*
 * Outcome codes for update steps, from success and version comparison to per-stage errors.
 */
namespace SylaLix.Desktop.Core.Services.Firmware.Models;

public enum UpdateStatus
{
    Ok,
    HaveLatestOnPc,
    UpdateRequired,
    FetchingError,
    ConnectingPedalError,
    SendingFileError,
    SendingCommandError,
    UnknownError,
    InvalidArgument,
    NoFirmware,
    BadFirmwareFile
}
