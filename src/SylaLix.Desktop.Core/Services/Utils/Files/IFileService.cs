/*
 * Abstracts local file access: app and data folder lookup, existence checks, listing, opening
 * streams, and reading or saving text, bytes and streams in sync and async forms. Each call hands
 * back a result object carrying the data, and saves accept SaveParams flags.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace SylaLix.Desktop.Core.Services.Utils.Files;

public interface IFileService
{
    /// <summary>
    /// The path separator character paths built with this service should use.
    /// </summary>
    char Separator { get; }
    Results.FileResult GetAppExecutableFolder();
    Results.FileResult GetLocalAppDataFolder();
    bool FileExists(string path);
    bool DirectoryExists(string path);
    Results.PathsFileResult GetFilesList([NotNull] string path);
    Results.StreamFileResult OpenFileStream([NotNull] string path, FileMode mode);
    Results.StringFileResult ReadFileAsString([NotNull] string path, Encoding encoding = null);
    Task<Results.StringFileResult> ReadFileAsStringAsync([NotNull] string path, Encoding encoding = null);
    Results.ByteArrayFileResult ReadFileAsByteArray([NotNull] string path);
    Task<Results.ByteArrayFileResult> ReadFileAsByteArrayAsync([NotNull] string path);
    Results.FileResult SaveFile([NotNull] string path, [NotNull] string data, Encoding encoding = null,
        SaveParams saveParams = SaveParams.None);
    Results.FileResult SaveFile([NotNull] string path, [NotNull] byte[] data, SaveParams saveParams = SaveParams.None);

    /// <summary>
    /// Saves the contents read from inputStream to path.
    /// </summary>
    Results.FileResult SaveFile([NotNull] string path, [NotNull] Stream inputStream,
        SaveParams saveParams = SaveParams.None);

    Task<Results.FileResult> SaveFileAsync([NotNull] string path, string data, Encoding encoding = null, SaveParams saveParams = SaveParams.None);
    Task<Results.FileResult> SaveFileAsync([NotNull] string path, byte[] data, SaveParams saveParams = SaveParams.None);
    Task<Results.FileResult> SaveFileAsync([NotNull] string path, [NotNull] Stream inputStream,
        SaveParams saveParams = SaveParams.None);
}

/// <summary>
/// Bit flags: None is 1, UseTemp 2, AddToEnd 4, so UseTemp | AddToEnd is 6 and None | UseTemp is 3;
/// default(SaveParams) is 0, which no member names.
/// </summary>
[Flags]
public enum SaveParams
{
    None = 1,
    UseTemp = 2,
    AddToEnd = 4,
}
