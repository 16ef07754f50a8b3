/*
 * Read-only path, name and extension of a file-system entry.
 */
namespace SylaLix.Desktop.Core.Services.Utils.Files.Interfaces;

internal interface IFileModel
{
    public string Path { get; }
    public string Name { get; }
    public string Extension { get; }
}
