namespace SylaLix.Desktop.Core.Services.Utils.Files.Results;

/// <summary>
/// Outcome of a file operation; Path is the file or folder it worked on when it succeeded.
/// </summary>
public record FileResult(FileOperationStatus Status, string Path = null);
