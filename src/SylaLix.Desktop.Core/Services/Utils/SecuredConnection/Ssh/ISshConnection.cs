/*
 * SSH connection that runs single commands returning text, or opens an interactive shell whose
 * output is read frame by frame and exposed as ConsoleStream; it can also change directory.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Results;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;

public interface ISshConnection : ISecuredConnection
{
    bool OpenedShell { get; }
    Stream ConsoleStream { get; }

    Task<SshResult<string>> SendCommandAsync(string command);
    Task<SshResult> OpenShellAsync(ShellParams shellParams);
    Task<SshResult<string>> GetShellFrameAsync();
    Task<SshResult<string>> ChangeDirectoryAsync(string path);
}
