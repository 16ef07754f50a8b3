namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

/// <summary>
/// Read, Write and Execute are separate bits, e.g. Read | Write is 6.
/// </summary>
[Flags]
public enum Permission
{
    None = 1,
    Read = 2,
    Write = 4,
    Execute = 8
}
