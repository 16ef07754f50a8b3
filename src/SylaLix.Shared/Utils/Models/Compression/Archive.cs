/*
 * Base for archives whose entries wrap TEntry. Subclasses fill Entries and implement extraction
 * and Close. Files and Directories filter Entries by entry type, and Dispose calls Close through
 * the standard dispose pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SylaLix.Shared.Utils.Models.Compression;

public abstract class Archive<TEntry> : IDisposable
{
    public abstract void ExtractAll(string directory);

    public abstract void Close();

    /// <summary>
    /// Entries is never null, so each call builds a new list, possibly empty.
    /// </summary>
    public List<IArchiveEntry<TEntry>> Files => Entries?.Where(i => i.Type == EntryType.File).ToList();

    public List<IArchiveEntry<TEntry>> Directories => Entries?.Where(i => i.Type == EntryType.Directory).ToList();

    /// <summary>
    /// Releases the archive through Close, so a using block frees what Close does.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
            Close();
    }

    public virtual void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public List<IArchiveEntry<TEntry>> Entries { get; } = [];
}
