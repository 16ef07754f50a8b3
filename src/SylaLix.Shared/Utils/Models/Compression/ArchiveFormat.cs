namespace SylaLix.Shared.Utils.Models.Compression;

/// <summary>
/// Describes the format of compression
/// </summary>
public enum ArchiveFormat
{
    /// <summary>
    /// Tar is 0 and the default.
    /// </summary>
    Tar,
    Zip,
    GZip
}
