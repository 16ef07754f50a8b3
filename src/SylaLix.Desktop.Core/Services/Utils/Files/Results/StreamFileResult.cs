namespace SylaLix.Desktop.Core.Services.Utils.Files.Results;

/// <summary>
/// An opened file; the caller closes Stream. Null when opening failed.
/// </summary>
public record StreamFileResult(FileOperationStatus Status, Stream Stream = null) : FileResult(Status);
