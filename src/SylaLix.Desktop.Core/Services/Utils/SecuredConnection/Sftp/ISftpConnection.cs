/*
 * SFTP connection that keeps a current directory and its listing, changes directories, downloads
 * to a stream or local path, uploads from a stream or local file with replacement on by default,
 * and returns a remote file's SHA-256 as text.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Results;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;

public interface ISftpConnection : ISecuredConnection
{
    string CurrentDirectory { get; }
    IEnumerable<FtpFsNode> Files { get; }

    Task<SftpResult> ChangeDirectoryAsync(FtpDirectory path);
    Task<SftpResult> ChangeDirectoryAsync(string path, bool absolute);
    Task<SftpResult> DownloadFileAsync(FtpFile path, Stream outputStream);
    Task<SftpResult> DownloadFileAsync(FtpFile path, string outputPath);
    Task<SftpResult> UploadFileAsync(string path, Stream inputStream, bool replace = true);
    Task<SftpResult> UploadFileAsync(string filePath, string remotePath, bool replace = true);
    Task<string> Sha256(string remotePath);
}
