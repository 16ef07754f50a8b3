namespace SylaLix.Shared.Utils.Models.Compression;

/// <summary>
/// Represents an archive either TAR or ZIP
/// </summary>
/// <typeparam name="TEntry">SharpCompress.Archives.Zip.ZipArchiveEntry or SharpCompress.Archives.Tar.TarArchiveEntry</typeparam>
public interface IArchive<TEntry>
{
    /// <summary>
    /// Files and Directories split Entries by EntryType.
    /// </summary>
    public List<IArchiveEntry<TEntry>> Entries { get; }
    public List<IArchiveEntry<TEntry>> Files { get; }
    public List<IArchiveEntry<TEntry>> Directories { get; }

    /// <summary>
    /// Extracts all files into exact directory. Note: the whole archive can be extracted at once
    /// </summary>
    /// <param name="directory">Output directory path</param>
    public void ExtractAll(string directory);
    /// <summary>
    /// Extracts archive entry/entries synchronously into memory.
    /// </summary>
    /// <param name="outStream">Entry/entries destination stream</param>
    /// <param name="entries">Archive entry/entries to be extracted into memory.
    /// Supports incomplete list, but in that case closing the stream may stand long</param>
    public Task Extract(Stream outStream, IEnumerable<IArchiveEntry<TEntry>>? entries = null);

    /// <summary>
    /// Closes archive file session, releasing all resources.
    /// Note: after this method use any further operation with the interface instance can throw an exception
    /// </summary>
    public void Close();
}
