/*
 * SFTP outcomes, separating missing paths from permission problems.
 */
namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

public enum SftpStatus
{
    Ok,
    Failed,
    PathNotFound,
    InsufficientPermissions
}
