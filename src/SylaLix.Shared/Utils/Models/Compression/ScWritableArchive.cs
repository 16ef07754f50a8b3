/*
 * Creates new Zip, GZip or Tar archives through SharpCompress. OpenArchive starts an empty archive
 * of the chosen format and keeps the given stream as the default Save target. AddEntry and
 * RemoveEntry change the library archive and Entries together. Save writes with the format's
 * writer options, and Close disposes both the stream and the library archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Writers;

namespace SylaLix.Shared.Utils.Models.Compression;

public class ScWritableArchive : Archive<SharpCompress.Archives.IArchiveEntry>, IWritableArchive<SharpCompress.Archives.IArchiveEntry>, IArchive<SharpCompress.Archives.IArchiveEntry>
{
    private Stream _stream;
    private ArchiveFormat _archiveFormat;
    /// <summary>
    /// Only these three formats are supported; any other format makes OpenArchive throw
    /// KeyNotFoundException at the lookup.
    /// </summary>
    private static IReadOnlyDictionary<ArchiveFormat, ArchiveType> Types { get; } = new Dictionary<ArchiveFormat, ArchiveType>()
    {
        { ArchiveFormat.Zip, ArchiveType.Zip },
        { ArchiveFormat.GZip, ArchiveType.GZip },
        { ArchiveFormat.Tar, ArchiveType.Tar }
    };
    /// <summary>
    /// Tar is written uncompressed, Zip entries use LZMA and GZip keeps its default options.
    /// </summary>
    private static IReadOnlyDictionary<ArchiveFormat, WriterOptions> WriterOptions { get; } = new Dictionary<ArchiveFormat, WriterOptions>()
    {
        { ArchiveFormat.Tar, new SharpCompress.Writers.Tar.TarWriterOptions(CompressionType.None, false) },
        { ArchiveFormat.Zip, new SharpCompress.Writers.Zip.ZipWriterOptions(CompressionType.LZMA) },
        { ArchiveFormat.GZip, new SharpCompress.Writers.GZip.GZipWriterOptions() },
    };

    private ScWritableArchive() {}

    public void AddEntry(string filePath, string key)
    {
        // A directory adds each of its files under key, at its path inside the directory.
        if (Directory.Exists(filePath))
        {
            foreach (var file in Directory.EnumerateFiles(filePath, "*", SearchOption.AllDirectories))
            {
                var relativePath = Path.GetRelativePath(filePath, file);
                // The platform separator becomes '/', so folder src holding sub/a.txt under key
                // data gives data/sub/a.txt. Empty subfolders add no entry.
                AddEntry(file, Path.Join(key, relativePath).Replace(Path.DirectorySeparatorChar, '/'));
            }
            return;
        }
        Entries.Add(new ScArchiveEntry(_archive.AddEntry(key, new FileInfo(filePath))));
    }

    public void AddEntry(Stream entryStream, string key)
    {
        // Rewinds first so the whole stream is stored; setting Position and reading Length need a
        // seekable stream.
        entryStream.Position = 0;
        Entries.Add(new ScArchiveEntry(_archive.AddEntry(key, entryStream, false, entryStream.Length)));
    }

    /// <summary>
    /// Matches by key in the library archive. An unknown key does nothing, and among entries that
    /// share a key only the first is removed.
    /// </summary>
    public void RemoveEntry(IArchiveEntry entry)
    {
        var targetEntry = _archive.Entries.FirstOrDefault(i => i.Key == entry.Key);
        if (targetEntry == null)
            return;
        _archive.RemoveEntry(targetEntry);
        Entries.RemoveAll(i => i.Entry == targetEntry);
    }

    /// <summary>
    /// A readable stream is required, but its content is not read. A new empty archive is created,
    /// and Save() later writes into this stream.
    /// </summary>
    public static ScWritableArchive OpenArchive(Stream stream, ArchiveFormat format = ArchiveFormat.Zip)
    {
        if (!(stream?.CanRead ?? false))
            throw new IOException("Can't read stream to open archive.");

        var archive = ArchiveFactory.Create(Types[format]);

        var scArchive = new ScWritableArchive
        {
            _stream = stream,
            Archive = archive,
            _archiveFormat = format
        };

        return scArchive;
    }

    /// <summary>
    /// Writes to a different stream; the stored stream is left untouched.
    /// </summary>
    public void Save(Stream outStream)
    {
        Archive.SaveTo(outStream, WriterOptions[_archiveFormat]);
    }

    public void Save()
    {
        Archive.SaveTo(_stream, WriterOptions[_archiveFormat]);
    }

    private readonly IWritableArchive _archive;

    private IWritableArchive Archive
    {
        get => _archive;
        // Entries is copied once here; AddEntry and RemoveEntry then keep it in step with the
        // underlying archive.
        init
        {
            _archive = value ?? throw new ArgumentException("Archive is null.");
            Entries.AddRange(_archive.Entries.Select(i => new ScArchiveEntry(i)));
        }
    }

    /// <summary>
    /// Hands extraction to the library's WriteToDirectory, which keeps each entry's folder path
    /// under the target.
    /// </summary>
    public override void ExtractAll(string directory)
    {
        if (File.Exists(directory))
            throw new ArgumentException("Not a directory.");

        Directory.CreateDirectory(directory);

        Archive.WriteToDirectory(directory, new ExtractionOptions { ExtractFullPath = true });
    }

    public async Task Extract(Stream outStream, IEnumerable<IArchiveEntry<SharpCompress.Archives.IArchiveEntry>> entries = null)
    {
        var entriesToExtract = entries ?? Entries;
        foreach (var entry in entriesToExtract)
        {
            await using var entryStream = entry.Entry.OpenEntryStream();
            await entryStream.CopyToAsync(outStream);
        }
    }

    /// <summary>
    /// Save is not called here, so write any changes with Save before closing.
    /// </summary>
    public override void Close()
    {
        _stream?.Close();
        _stream?.Dispose();

        Archive.Dispose();
    }
}
