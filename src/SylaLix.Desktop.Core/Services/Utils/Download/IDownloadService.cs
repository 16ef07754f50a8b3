/*
 * Downloads the resource at a URI to a local path and reports a DownloadResult.
 */
namespace SylaLix.Desktop.Core.Services.Utils.Download;

public interface IDownloadService
{
    Task<DownloadResult> DownloadAsync(Uri uri, string path);
}
