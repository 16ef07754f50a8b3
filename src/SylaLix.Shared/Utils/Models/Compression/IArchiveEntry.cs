namespace SylaLix.Shared.Utils.Models.Compression;

/// <summary>
/// Represents entry in archive (file or directory)
/// </summary>
public interface IArchiveEntry
{
    /// <summary>
    /// Accessing a uniquie key of entry
    /// </summary>
    public string Key { get; }
    
    /// <summary>
    /// Entry uncompressed size in bytes
    /// </summary>
    public ulong Size { get; }
    /// <summary>
    /// Entry compressed size in bytes
    /// </summary>
    public ulong CompressedSize { get; }
    /// <summary>
    /// Returns <c>true</c> if the file is compressed, else <c>false</c> 
    /// </summary>
    public bool Compressed { get; }
    /// <summary>
    /// Returns entry type either directory or file
    /// </summary>
    public EntryType Type { get; }
}
