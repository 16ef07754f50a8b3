namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

/// <summary>
/// Read, Write and Execute are separate bits, e.g. Read | Write is 6; None is no bit set.
/// </summary>
[Flags]
public enum Permission
{
    None = 0,
    Read = 2,
    Write = 4,
    Execute = 8
}
