/*
 * Outcome codes for file-system operations, naming common failure causes.
 */
namespace SylaLix.Desktop.Core.Services.Utils.Files;

public enum FileOperationStatus
{
    Ok,
    FileNotFound,
    DirectoryNotFound,
    InsufficientPermissions,
    IoError,
    FileLocked,
    BadPath,
    UnknownError,
}
