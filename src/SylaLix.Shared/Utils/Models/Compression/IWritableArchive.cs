namespace SylaLix.Shared.Utils.Models.Compression;

/// <summary>
/// Represents operations for an archive which allows writing and changing stored files and directories
/// </summary>
public interface IWritableArchive<TEntry>: IArchive<TEntry>
{
    /// <summary>
    /// Adds an entry or entries as files or a directory
    /// </summary>
    /// <param name="filePath">Path to file or directory</param>
    /// <param name="key">Unique entry key (path in an archive)</param>
    public void AddEntry(string filePath, string key);
    /// <summary>
    /// Adds an entry as file
    /// </summary>
    /// <param name="key">Unique entry key (path in an archive)</param>
    public void AddEntry(Stream entryStream, string key);
    /// <summary>
    /// Removes an entry
    /// </summary>
    public void RemoveEntry(IArchiveEntry entry);
}
