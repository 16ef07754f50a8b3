/*
 * Wraps an SSH.NET SshClient for one-off commands and one interactive shell. Each command runs on
 * its own, so the directory set by ChangeDirectoryAsync is kept here and put in front of every
 * command as a cd. OpenShellAsync must come before GetShellFrameAsync, which reads through the
 * stored shell using the stored buffer size.
 */
using System.Text;
using Renci.SshNet;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Results;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;

/// <summary>
/// Runs commands and a shell on the pedal. Each command starts in the directory that
/// ChangeDirectoryAsync last went to.
/// </summary>
public class SshConnection : SecuredConnection<SshClient>, ISshConnection
{
    private ShellStream _shell;
    private ShellParams _shellParams;
    private string _directory;

    public SshConnection(SshAuthInfo authInfo) : base(authInfo, info => new SshClient(info))
    {
    }

    public bool OpenedShell => _shell != null;
    public Stream ConsoleStream => _shell;

    public Task<SshResult<string>> SendCommandAsync(string command) => Run(async () =>
    {
        // With a directory set, ls becomes cd /opt && ls, so the command runs only if that cd
        // succeeds.
        using var sshCommand = Client.CreateCommand(_directory == null ? command : $"cd {_directory} && {command}");
        await sshCommand.ExecuteAsync();
        // Exit status 0 means Ok; Data holds the command's standard output in either case.
        return new SshResult<string>(sshCommand.ExitStatus == 0 ? SshStatus.Ok : SshStatus.Failed, sshCommand.Result);
    });

    public async Task<SshResult> OpenShellAsync(ShellParams shellParams) => await Run(() =>
    {
        _shell = Client.CreateShellStream(shellParams.TerminalName, shellParams.Columns, shellParams.Rows,
            shellParams.Width, shellParams.Height, shellParams.BufferSize);
        _shellParams = shellParams;
        return Task.FromResult(new SshResult<string>(SshStatus.Ok));
    });

    /// <summary>
    /// Waits for the shell's next output and returns what has arrived, up to the buffer size.
    /// </summary>
    public Task<SshResult<string>> GetShellFrameAsync() => Run(async () =>
    {
        // A read returns whatever output is ready, at most BufferSize bytes, decoded as UTF-8.
        var buffer = new byte[_shellParams.BufferSize];
        var read = await _shell.ReadAsync(buffer);
        return new SshResult<string>(SshStatus.Ok, Encoding.UTF8.GetString(buffer, 0, read));
    });

    /// <summary>
    /// Answers the directory that later commands start in.
    /// </summary>
    public async Task<SshResult<string>> ChangeDirectoryAsync(string path)
    {
        // The cd runs in the current directory, so a relative path is tested from there.
        var result = await SendCommandAsync($"cd {path}");
        if (result.Status != SshStatus.Ok)
            return result;
        // The path is joined as text: from /opt, logs gives /opt/logs and .. gives /opt/.., while
        // an absolute path replaces the old one.
        _directory = path.StartsWith('/') || _directory == null ? path : $"{_directory}/{path}";
        return result with { Data = _directory };
    }

    protected override ISecuredRequestResult Result(RequestStatus status) =>
        new SshResult(status == RequestStatus.Ok ? SshStatus.Ok : SshStatus.Failed, status);

    private async Task<SshResult<string>> Run(Func<Task<SshResult<string>>> request)
    {
        try
        {
            return await request();
        }
        catch (Exception)
        {
            // Every exception, including a shell read before OpenShellAsync, becomes Failed with
            // no data.
            return new SshResult<string>(SshStatus.Failed, null, FailedRequest);
        }
    }
}
