/*
 * Tells whether a file-system node is a file or a directory.
 */
namespace SylaLix.Desktop.Core.Services.Utils.Files.Models;

public enum NodeType
{
    File,
    Directory
}
