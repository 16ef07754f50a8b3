/*
 * Downloads the resource at a URI with one GET request and writes its body to a local file path,
 * creating the parent directory first. The target file is opened through IFileService in Create
 * mode, and the response content is copied into the returned stream. Exceptions raised inside the
 * try block are logged and turned into a DownloadResult status rather than rethrown, so callers
 * branch on the status.
 */
using SylaLix.Desktop.Core.Extensions;
using SylaLix.Desktop.Core.Services.Utils.Files;
using Microsoft.Extensions.Logging;

namespace SylaLix.Desktop.Core.Services.Utils.Download;

public class DownloadService : IDownloadService
{
    private readonly ILogger<DownloadService> _log;

    private readonly IFileService _fileService;

    public DownloadService(ILogger<DownloadService> log, IFileService fileService)
    {
        _log = log;
        _fileService = fileService;
    }

    public async Task<DownloadResult> DownloadAsync(Uri uri, string path)
    {
        _log.LogInformation("Downloading file from URI: {Uri}", uri.AbsoluteUri);
        
        try
        {
            using var httpClient = new HttpClient();
            // GetAsync by default buffers the whole body before returning, so a dropped connection
            // fails here before any file is opened.
            var response = await httpClient.GetAsync(uri);
            // A not-found or server-error reply throws here, so its body is never saved.
            response.EnsureSuccessStatusCode();
            
            _log.LogInformation("Opening file: {Path}", path);
            var directoryPath = Path.GetDirectoryName(path);
            
            // A bare name such as "a.txt" gives an empty directory part and is rejected here.
            if (string.IsNullOrEmpty(directoryPath))
            {
                throw new ArgumentException("Invalid path");
            }

            // Does nothing if the directory already exists.
            Directory.CreateDirectory(directoryPath);
            
            var streamFileResult = _fileService.OpenFileStream(path, FileMode.Create);

            // Any non-Ok status becomes a generic exception and ends up as UnknownError.
            if (streamFileResult.Status != FileOperationStatus.Ok)
            {
                throw new Exception($"Couldn't open file {path}");
            }
            
            using var fileStream = streamFileResult.Stream;
            
            _log.LogInformation("Streaming remote content into a file");
            await response.Content.CopyToAsync(fileStream);
            // Closing flushes the data to disk before success is logged; the later dispose has no
            // further effect.
            fileStream.Close();
            
            _log.LogInformation("Successfully downloaded a file");
            return new DownloadResult(uri, path, DownloadStatus.Ok);
        }
        catch (ArgumentException e)
        {
            _log.LogError("Couldn't download a file: bad URI");
            _log.TraceException(e);
            return new DownloadResult(uri, path, DownloadStatus.BadUri);
        }
        catch (HttpRequestException e)
        {
            _log.LogError("Couldn't download a file: connection error");
            _log.TraceException(e);
            return new DownloadResult(uri, path, DownloadStatus.ConnectionError);
        }
        catch (Exception e)
        {
            _log.LogError("Couldn't download a file: unknown error");
            _log.TraceException(e);
            return new DownloadResult(uri, path, DownloadStatus.UnknownError);
        }
    }
}
