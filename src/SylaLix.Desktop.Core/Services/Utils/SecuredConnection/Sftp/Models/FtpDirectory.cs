/*
 * A remote directory: an FtpFsNode whose type is always Directory.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Models;

public record FtpDirectory(string FullName, Permission Permission) : FtpFsNode(FullName, FileType.Directory, Permission);
