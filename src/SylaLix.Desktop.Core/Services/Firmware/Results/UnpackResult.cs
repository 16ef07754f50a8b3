/*
 * Result of extracting a firmware archive: target folder, extracted files and a success flag.
 */
using SylaLix.Desktop.Core.Services.Utils.Files.Models;

namespace SylaLix.Desktop.Core.Services.Firmware.Results;

internal record UnpackResult
{
    private static UnpackResult _failed;
    /// <summary>
    /// Created once and shared; its init-only properties keep it from changing.
    /// </summary>
    public static UnpackResult Failed => _failed ??= new UnpackResult { Extracted = false };

    public string ExtractFolder { get; init; }
    public FsNodeCollection Files { get; init; }
    public bool Extracted { get; init; }
}
