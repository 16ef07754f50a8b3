/*
 * Describes a firmware tool build for one platform, with its download URI, version and hash.
 */
using SylaLix.Shared.PublicApi.Utils;

namespace SylaLix.Shared.PublicApi.Firmware;

public class FirmwareTool
{
    /// <summary>
    /// Maps integer codes to Platform using the enum's own numbers, so 4 gives LinuxAmd64; this one
    /// static dictionary is shared by all callers.
    /// </summary>
    public static Dictionary<int, Platform> Platforms { get; } = new()
    {
        {-1, Platform.Any},
        {0, Platform.WindowsX86},
        {1, Platform.WindowsAmd64},
        {2, Platform.WindowsArm},
        {3, Platform.WindowsArm64},
        {4, Platform.LinuxAmd64},
        {5, Platform.LinuxArm},
        {6, Platform.LinuxArm64},
        {7, Platform.MacOsAmd64},
        {8, Platform.MacOsArm64},
    };
    public Platform Platform { get; set; }
    public Uri Uri { get; set; } = default!;
    public Version Version { get; set; } = default!;
    public string Hash { get; set; } = string.Empty;
}
