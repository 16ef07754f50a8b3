/*
 * Wraps System.IO file calls so that each failure comes back as a FileOperationStatus inside a
 * result record. Every public operation hands its work to Run or RunAsync, which catch any
 * exception and let ToStatus pick the status, while the failure factory builds an empty result of
 * the right type. The string and byte overloads of SaveFile and SaveFileAsync wrap their data in a
 * MemoryStream and end in the stream overload, which calls SaveTarget, OpenSaveTarget and
 * CompleteSave in that order.
 */
using System.Text;
using SylaLix.Desktop.Core.Constants;
using SylaLix.Desktop.Core.Services.Utils.Files.Results;

namespace SylaLix.Desktop.Core.Services.Utils.Files;

/// <summary>
/// Local file access. Failures come back as a FileOperationStatus instead of an exception.
/// </summary>
public class FileService : IFileService
{
    /// <summary>
    /// The HResult values an IOException carries for a sharing violation and for a lock violation;
    /// ToStatus reports both as FileLocked.
    /// </summary>
    private const int SharingViolation = unchecked((int)0x80070020);
    private const int LockViolation = unchecked((int)0x80070021);

    private readonly AppSettings _settings;

    public FileService(AppSettings settings)
    {
        _settings = settings;
    }

    public char Separator => SystemVariables.PathSeparator;

    public FileResult GetAppExecutableFolder() => new(FileOperationStatus.Ok, AppContext.BaseDirectory);

    /// <summary>
    /// A rooted DefaultAppFolder replaces the system's app-data folder.
    /// </summary>
    public FileResult GetLocalAppDataFolder() =>
        new(FileOperationStatus.Ok, Path.Combine(SystemVariables.LocalAppDataFolder, _settings.DefaultAppFolder));

    public bool FileExists(string path) => File.Exists(path);

    public bool DirectoryExists(string path) => Directory.Exists(path);

    /// <summary>
    /// Lists only the files directly in the folder, not those in its subfolders and not the
    /// subfolders themselves.
    /// </summary>
    public PathsFileResult GetFilesList(string path) =>
        Run(() => new PathsFileResult(FileOperationStatus.Ok, Directory.GetFiles(path)), s => new PathsFileResult(s));

    public StreamFileResult OpenFileStream(string path, FileMode mode) =>
        Run(() => new StreamFileResult(FileOperationStatus.Ok, File.Open(path, mode)), s => new StreamFileResult(s));

    public StringFileResult ReadFileAsString(string path, Encoding encoding = null) =>
        Run(() => new StringFileResult(FileOperationStatus.Ok, File.ReadAllText(path, encoding ?? Encoding.UTF8)),
            s => new StringFileResult(s));

    public Task<StringFileResult> ReadFileAsStringAsync(string path, Encoding encoding = null) =>
        RunAsync(async () => new StringFileResult(FileOperationStatus.Ok,
            await File.ReadAllTextAsync(path, encoding ?? Encoding.UTF8)), s => new StringFileResult(s));

    public ByteArrayFileResult ReadFileAsByteArray(string path) =>
        Run(() => new ByteArrayFileResult(FileOperationStatus.Ok, File.ReadAllBytes(path)), s => new ByteArrayFileResult(s));

    public Task<ByteArrayFileResult> ReadFileAsByteArrayAsync(string path) =>
        RunAsync(async () => new ByteArrayFileResult(FileOperationStatus.Ok, await File.ReadAllBytesAsync(path)),
            s => new ByteArrayFileResult(s));

    public FileResult SaveFile(string path, string data, Encoding encoding = null, SaveParams saveParams = SaveParams.None) =>
        SaveFile(path, (encoding ?? Encoding.UTF8).GetBytes(data), saveParams);

    public FileResult SaveFile(string path, byte[] data, SaveParams saveParams = SaveParams.None) =>
        SaveFile(path, new MemoryStream(data), saveParams);

    public FileResult SaveFile(string path, Stream inputStream, SaveParams saveParams = SaveParams.None) =>
        Run(() =>
        {
            var target = SaveTarget(path, saveParams);
            // The using block closes the stream before CompleteSave moves the temporary file into
            // place.
            using (var stream = OpenSaveTarget(path, target, saveParams))
                inputStream.CopyTo(stream);
            return CompleteSave(path, target);
        }, s => new FileResult(s));

    public Task<FileResult> SaveFileAsync(string path, string data, Encoding encoding = null, SaveParams saveParams = SaveParams.None) =>
        SaveFileAsync(path, (encoding ?? Encoding.UTF8).GetBytes(data), saveParams);

    public Task<FileResult> SaveFileAsync(string path, byte[] data, SaveParams saveParams = SaveParams.None) =>
        SaveFileAsync(path, new MemoryStream(data), saveParams);

    public Task<FileResult> SaveFileAsync(string path, Stream inputStream, SaveParams saveParams = SaveParams.None) =>
        RunAsync(async () =>
        {
            var target = SaveTarget(path, saveParams);
            await using (var stream = OpenSaveTarget(path, target, saveParams))
                await inputStream.CopyToAsync(stream);
            return CompleteSave(path, target);
        }, s => new FileResult(s));

    /// <summary>
    /// UseTemp writes beside the file first, so the file itself changes only once the data is complete.
    /// </summary>
    private static string SaveTarget(string path, SaveParams saveParams) =>
        saveParams.HasFlag(SaveParams.UseTemp) ? path + ".tmp" : path;

    /// <summary>
    /// AddToEnd appends; otherwise the file is replaced. A temporary file that appends starts as a copy of
    /// the file.
    /// </summary>
    private static FileStream OpenSaveTarget(string path, string target, SaveParams saveParams)
    {
        var append = saveParams.HasFlag(SaveParams.AddToEnd);
        // Copy overwrites any leftover temporary file. Appending to cfg.txt with UseTemp copies
        // cfg.txt to cfg.txt.tmp, appends there and later moves it back; with no existing file,
        // the temporary file simply starts empty.
        if (append && target != path && File.Exists(path))
            File.Copy(path, target, true);
        // FileMode.Create truncates an existing target, so without AddToEnd the old content is
        // gone.
        return new FileStream(target, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
    }

    private static FileResult CompleteSave(string path, string target)
    {
        // The original is replaced only after all data was written; a failure before this point
        // leaves the original as it was, though a .tmp file may remain.
        if (target != path)
            File.Move(target, path, true);
        return new FileResult(FileOperationStatus.Ok, path);
    }

    private static T Run<T>(Func<T> operation, Func<FileOperationStatus, T> failed)
    {
        try
        {
            return operation();
        }
        catch (Exception e)
        {
            // The failure factory builds a result that has only a status, so its data or path is
            // null.
            return failed(ToStatus(e));
        }
    }

    private static async Task<T> RunAsync<T>(Func<Task<T>> operation, Func<FileOperationStatus, T> failed)
    {
        try
        {
            return await operation();
        }
        catch (Exception e)
        {
            return failed(ToStatus(e));
        }
    }

    /// <summary>
    /// Arms are tried in order: FileNotFoundException, DirectoryNotFoundException and
    /// PathTooLongException all derive from IOException, so they must come before the IOException
    /// arms or they would be reported as IoError. ArgumentException also covers
    /// ArgumentNullException, so a null path gives BadPath.
    /// </summary>
    private static FileOperationStatus ToStatus(Exception e) => e switch
    {
        FileNotFoundException => FileOperationStatus.FileNotFound,
        DirectoryNotFoundException => FileOperationStatus.DirectoryNotFound,
        UnauthorizedAccessException => FileOperationStatus.InsufficientPermissions,
        PathTooLongException or ArgumentException or NotSupportedException => FileOperationStatus.BadPath,
        IOException { HResult: SharingViolation or LockViolation } => FileOperationStatus.FileLocked,
        IOException => FileOperationStatus.IoError,
        _ => FileOperationStatus.UnknownError
    };
}
