namespace SylaLix.Desktop.Core.Services.Utils.Files.Results;

/// <summary>
/// A file read as text; null when reading failed.
/// </summary>
public record StringFileResult(FileOperationStatus Status, string Data = null) : FileResult(Status);
