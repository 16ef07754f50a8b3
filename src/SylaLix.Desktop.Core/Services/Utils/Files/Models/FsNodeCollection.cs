namespace SylaLix.Desktop.Core.Services.Utils.Files.Models;

/// <summary>
/// The files and folders of one place, such as an unpacked firmware archive.
/// </summary>
public class FsNodeCollection : List<FsNode>
{
    public FsNodeCollection(IEnumerable<FsNode> nodes) : base(nodes)
    {
    }

    /// <summary>
    /// The first node with the given name, or null.
    /// </summary>
    public FsNode this[string name] => this.FirstOrDefault(i => i.Name == name);
}
