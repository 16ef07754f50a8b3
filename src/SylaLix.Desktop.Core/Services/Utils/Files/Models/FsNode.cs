/*
 * Pairs a path with its file or folder type; Name and Extension are worked out from the path each
 * time they are read.
 */
using SylaLix.Desktop.Core.Services.Utils.Files.Interfaces;

namespace SylaLix.Desktop.Core.Services.Utils.Files.Models;

/// <summary>
/// A local file or folder.
/// </summary>
public class FsNode : IFileModel
{
    public FsNode(string path, NodeType type)
    {
        Path = path;
        Type = type;
    }

    public string Path { get; }
    public string Name => System.IO.Path.GetFileName(Path);
    public string Extension => System.IO.Path.GetExtension(Path);
    public NodeType Type { get; }
}
