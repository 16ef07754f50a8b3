/*
 * A remote file: an FtpFsNode whose type is always File.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Models;

public record FtpFile(string FullName, Permission Permission) : FtpFsNode(FullName, FileType.File, Permission);
