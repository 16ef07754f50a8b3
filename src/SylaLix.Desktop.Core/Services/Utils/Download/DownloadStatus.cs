/*
 * Download outcomes, separating malformed URIs from connection failures.
 */
namespace SylaLix.Desktop.Core.Services.Utils.Download;

public enum DownloadStatus
{
    Ok,
    BadUri,
    ConnectionError,
    UnknownError
}
