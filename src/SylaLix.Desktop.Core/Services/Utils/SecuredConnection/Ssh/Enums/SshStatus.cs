/*
 * Two-state outcome for SSH operations: success or failure.
 */
namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Enums;

public enum SshStatus
{
    Ok,
    Failed
}
