/*
 * Adapts a SharpCompress entry to the shared entry interface, forwarding its key, sizes,
 * compression, checksum and encryption state.
 */
using System.Linq;
using SharpCompress.Archives;

namespace SylaLix.Shared.Utils.Models.Compression;

public class ScArchiveEntry : IArchiveEntry<SharpCompress.Archives.IArchiveEntry>
{
    internal ScArchiveEntry(SharpCompress.Archives.IArchiveEntry entry)
    {
        Entry = entry;
    }

    public SharpCompress.Archives.IArchiveEntry Entry { get; }

    public string Key => Entry.Key;

    public ulong Size => (ulong)Entry.Size;

    public ulong CompressedSize => (ulong)Entry.CompressedSize;

    public bool Compressed => Entry.CompressionType != SharpCompress.Common.CompressionType.None;

    /// <summary>
    /// A directory when flagged as one or when another key starts with this key plus '/', e.g. docs
    /// counts as a directory if docs/a.txt exists; each read scans all entries.
    /// </summary>
    public EntryType Type => (!Entry.IsDirectory && !Entry.Archive.Entries.Any(i => i.Key.StartsWith(Key + "/"))) ? EntryType.File : EntryType.Directory;

    public long Crc => Entry.Crc;

    public bool Encrypted => Entry.IsEncrypted;
}
