/*
 * Tells whether a remote SFTP entry is a file or a directory.
 */
namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

public enum FileType
{
    File,
    Directory
}
