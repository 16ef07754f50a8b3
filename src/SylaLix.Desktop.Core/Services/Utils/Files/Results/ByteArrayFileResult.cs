namespace SylaLix.Desktop.Core.Services.Utils.Files.Results;

/// <summary>
/// A file read as bytes; null when reading failed.
/// </summary>
public record ByteArrayFileResult(FileOperationStatus Status, byte[] Data = null) : FileResult(Status);
