namespace SylaLix.Shared.PublicApi.Utils;

/// <summary>
/// Describes a platform.
/// <para>Note: should add more platforms in future if needed</para>
/// </summary>
public enum Platform
{
    /// <summary>
    /// The numbers match the keys in FirmwareTool.Platforms. Any is -1 and stands for every
    /// platform.
    /// </summary>
    Any = -1,
    WindowsX86 = 0,
    WindowsAmd64 = 1,
    WindowsArm = 2,
    WindowsArm64 = 3,
    LinuxAmd64 = 4,
    LinuxArm = 5,
    LinuxArm64 = 6,
    MacOsAmd64 = 7,
    MacOsArm64 = 8,
}
