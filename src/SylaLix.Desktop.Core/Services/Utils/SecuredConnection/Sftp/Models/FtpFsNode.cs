using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Models;

/// <summary>
/// A remote file or directory by its full path, with the owner's permissions.
/// </summary>
public abstract record FtpFsNode(string FullName, FileType Type, Permission Permission)
{
    public string Name => FullName[(FullName.LastIndexOf('/') + 1)..];
}
