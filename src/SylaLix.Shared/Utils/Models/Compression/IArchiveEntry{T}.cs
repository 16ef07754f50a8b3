namespace SylaLix.Shared.Utils.Models.Compression;

/// <summary>
/// Generic wrapper for SharpCompress:IArchive returned entry value
/// </summary>
/// <typeparam name="T">SharpCompress:IArchiveEntry</typeparam>
public interface IArchiveEntry<out T>: IArchiveEntry
{
    /// <summary>
    /// Instance of SharpCompress:IArchive returned entry value
    /// </summary>
    public T Entry { get; }
}
