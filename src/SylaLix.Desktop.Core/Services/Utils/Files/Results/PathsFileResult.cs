namespace SylaLix.Desktop.Core.Services.Utils.Files.Results;

/// <summary>
/// The paths a listing found; null when it failed.
/// </summary>
public record PathsFileResult(FileOperationStatus Status, IReadOnlyList<string> Paths = null) : FileResult(Status);
