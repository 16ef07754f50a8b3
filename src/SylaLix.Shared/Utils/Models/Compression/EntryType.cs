namespace SylaLix.Shared.Utils.Models.Compression;

/// <summary>
/// Describes type of the entry in archive
/// </summary>
public enum EntryType
{
    /// <summary>
    /// Directory is 0 and the default.
    /// </summary>
    Directory,
    File
}
