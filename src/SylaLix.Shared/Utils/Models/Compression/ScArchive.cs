/*
 * Reads existing archives through SharpCompress. OpenArchive wraps a file path or a stream, and
 * setting the private Archive property copies every library entry into Entries as an
 * ScArchiveEntry. ExtractAll writes directories and then files under a target folder, resolving
 * every key through GetEntryPath. Extract streams entry contents into one output stream. Close
 * releases the stream the archive was opened on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace SylaLix.Shared.Utils.Models.Compression;

public class ScArchive : Archive<SharpCompress.Archives.IArchiveEntry>, IArchive<SharpCompress.Archives.IArchiveEntry>
{
    /// <summary>
    /// Owned by the archive once opened; Close closes and disposes it.
    /// </summary>
    private Stream _stream;

    /// <summary>
    /// Joins the target folder to an entry key before the path is normalized: '/' on Unix and
    /// macOS, a backslash on other platforms.
    /// </summary>
    private static char PathSeparator => Environment.OSVersion.Platform switch
    {
        PlatformID.Unix or PlatformID.MacOSX => '/',
        _ => '\\'
    };

    protected ScArchive() {}

    /// <summary>
    /// With createIfNotExists an absent file is created and opens as an empty archive; the stream
    /// then belongs to the returned archive and is closed by Close. On a failure it is closed here.
    /// </summary>
    public static ScArchive OpenArchive(string path, bool createIfNotExists = false, FileAccess access = FileAccess.Read, string password = null)
    {
        var exists = File.Exists(path);
        if (!createIfNotExists && !exists)
            throw new Exception($"File {path} not found.");

        var fileStream = File.Open(path, FileMode.OpenOrCreate, access);
        try
        {
            // No reader recognises the empty file just created.
            return exists
                ? OpenArchive(fileStream, password)
                : new ScArchive { _stream = fileStream, Archive = ArchiveFactory.Create(ArchiveType.Zip) };
        }
        catch
        {
            fileStream.Dispose();
            throw;
        }
    }

    public static ScArchive OpenArchive(Stream stream, string password = null)
    {
        if (!(stream?.CanRead ?? false))
            throw new IOException("Can't read stream to open archive.");

        ReaderOptions readerOptions = null;
        // Reader options are built only for a non-empty password; otherwise the library gets null
        // options.
        if (!string.IsNullOrEmpty(password))
        {
            readerOptions = new ReaderOptions
            {
                Password = password
            };
        }

        // If opening throws, this overload leaves the stream for the caller to dispose.
        var archive = ArchiveFactory.Open(stream, readerOptions);

        var scArchive = new ScArchive
        {
            _stream = stream,
            Archive = archive
        };

        return scArchive;
    }
	
    private IArchive _archive;

    /// <summary>
    /// Each set appends one ScArchiveEntry per library entry to Entries; each OpenArchive overload
    /// sets it once.
    /// </summary>
    private IArchive Archive
    {
        get => _archive;
        set
        {
            _archive = value ?? throw new ArgumentException("Archive is null.");
            Entries.AddRange(_archive.Entries.Select(i => new ScArchiveEntry(i)));
        }
    }

    public override void ExtractAll(string directory)
    {
        if (File.Exists(directory))
            throw new ArgumentException("Not a directory.");

        Directory.CreateDirectory(directory);

        // Directory entries are created first so that empty archive folders also appear on disk.
        foreach (var entry in Directories)
        {
            Directory.CreateDirectory(GetEntryPath(directory, entry.Key));
        }

        foreach (var entry in Files)
        {
            // Archives without directory records have no entry for the file's folder.
            var path = GetEntryPath(directory, entry.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            entry.Entry.WriteToFile(path, new ExtractionOptions { Overwrite = true });
        }
    }

    /// <summary>
    /// Normalizing collapses '..': target /out with key a/../../x resolves to /x, which lacks the
    /// /out/ prefix, so the method throws. The trailing separator stops a sibling such as /out2
    /// from passing, and the target itself is accepted.
    /// </summary>
    private static string GetEntryPath(string directory, string key)
    {
        var basePath = Path.GetFullPath(directory);
        var fullPath = Path.GetFullPath(basePath + PathSeparator + key);
        var prefix = basePath.EndsWith(Path.DirectorySeparatorChar) ? basePath : basePath + Path.DirectorySeparatorChar;
        if (!fullPath.StartsWith(prefix, StringComparison.Ordinal) && !string.Equals(fullPath, basePath, StringComparison.Ordinal))
            throw new ExtractionException($"Entry {key} is outside of the target directory.");
        return fullPath;
    }

    /// <summary>
    /// Copies the given entries, or all Entries when none are given, one after another into
    /// outStream with nothing between them.
    /// </summary>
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
    /// Releases only the stream; both calls are skipped if no stream was set.
    /// </summary>
    public override void Close()
    {
        _stream?.Close();
        _stream?.Dispose();
    }
}
