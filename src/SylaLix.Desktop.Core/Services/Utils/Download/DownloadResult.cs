namespace SylaLix.Desktop.Core.Services.Utils.Download;

/// <summary>
/// Where a download came from, where it was saved and how it ended.
/// </summary>
public record DownloadResult(Uri Uri, string Path, DownloadStatus Status);
