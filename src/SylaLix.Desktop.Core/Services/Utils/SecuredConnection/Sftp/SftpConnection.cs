/*
 * Wraps an SSH.NET SftpClient to list, browse, download, upload and hash remote files. Directory
 * changes and file transfers go through Run, which turns an exception into an SftpResult carrying
 * an SftpStatus. Through FailedRequest, that result reports NotConnected once the link is down.
 * Files and Sha256 are not wrapped in Run and let exceptions through to the caller.
 */
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Results;
using SylaLix.Shared.Utils.Models.Cryptography;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;

/// <summary>
/// Moves files to and from the pedal.
/// </summary>
public class SftpConnection : SecuredConnection<SftpClient>, ISftpConnection
{
    public SftpConnection(SshAuthInfo authInfo) : base(authInfo, info => new SftpClient(info))
    {
    }

    public string CurrentDirectory => Client.WorkingDirectory;

    /// <summary>
    /// Each read lists the current directory again; the . and .. entries are dropped and the rest
    /// become FtpDirectory or FtpFile.
    /// </summary>
    public IEnumerable<FtpFsNode> Files => Client.ListDirectory(CurrentDirectory)
        .Where(i => i.Name is not ("." or ".."))
        .Select(i => i.IsDirectory
            ? (FtpFsNode)new FtpDirectory(i.FullName, PermissionOf(i))
            : new FtpFile(i.FullName, PermissionOf(i)));

    /// <summary>
    /// The full name of an FtpDirectory is used as an absolute path.
    /// </summary>
    public Task<SftpResult> ChangeDirectoryAsync(FtpDirectory path) => ChangeDirectoryAsync(path.FullName, true);

    /// <summary>
    /// A path that is not absolute is taken from the current directory.
    /// </summary>
    public Task<SftpResult> ChangeDirectoryAsync(string path, bool absolute) =>
        Run(() => Client.ChangeDirectoryAsync(absolute ? path : $"{CurrentDirectory.TrimEnd('/')}/{path}"));

    public Task<SftpResult> DownloadFileAsync(FtpFile path, Stream outputStream) =>
        Run(() => Client.DownloadFileAsync(path.FullName, outputStream));

    /// <summary>
    /// File.Create makes or truncates the local file before the transfer starts, so a failed
    /// download can leave it partly written.
    /// </summary>
    public Task<SftpResult> DownloadFileAsync(FtpFile path, string outputPath) => Run(async () =>
    {
        await using var outputStream = File.Create(outputPath);
        await Client.DownloadFileAsync(path.FullName, outputStream);
    });

    public Task<SftpResult> UploadFileAsync(string path, Stream inputStream, bool replace = true) =>
        Run(() => Client.UploadFileAsync(inputStream, path, replace, null, CancellationToken.None));

    /// <summary>
    /// Replacing is the default, so an existing remote file is overwritten.
    /// </summary>
    public Task<SftpResult> UploadFileAsync(string filePath, string remotePath, bool replace = true) => Run(async () =>
    {
        await using var inputStream = File.OpenRead(filePath);
        await Client.UploadFileAsync(inputStream, remotePath, replace, null, CancellationToken.None);
    });

    /// <summary>
    /// Reads the remote file over SFTP and hashes it here, in the form Hash.Sha256 gives.
    /// </summary>
    public async Task<string> Sha256(string remotePath)
    {
        // Not wrapped in Run, so errors while opening or reading reach the caller as exceptions.
        await using var remoteStream = await Client.OpenAsync(remotePath, FileMode.Open, FileAccess.Read, CancellationToken.None);
        return Hash.Sha256(remoteStream);
    }

    /// <summary>
    /// Maps the outcome of connecting: only RequestStatus.Ok gives SftpStatus.Ok.
    /// </summary>
    protected override ISecuredRequestResult Result(RequestStatus status) =>
        new SftpResult(status == RequestStatus.Ok ? SftpStatus.Ok : SftpStatus.Failed, status);

    /// <summary>
    /// Only the owner's bits are read; group and other permissions are ignored.
    /// </summary>
    private static Permission PermissionOf(ISftpFile file) =>
        (file.OwnerCanRead ? Permission.Read : Permission.None)
        | (file.OwnerCanWrite ? Permission.Write : Permission.None)
        | (file.OwnerCanExecute ? Permission.Execute : Permission.None);

    private async Task<SftpResult> Run(Func<Task> request)
    {
        try
        {
            await request();
            return new SftpResult(SftpStatus.Ok);
        }
        catch (Exception e)
        {
            // FailedRequest is read after the failure, so a dropped link reports NotConnected
            // rather than Failed.
            return new SftpResult(e switch
            {
                SftpPathNotFoundException => SftpStatus.PathNotFound,
                SftpPermissionDeniedException => SftpStatus.InsufficientPermissions,
                _ => SftpStatus.Failed
            }, FailedRequest);
        }
    }
}
