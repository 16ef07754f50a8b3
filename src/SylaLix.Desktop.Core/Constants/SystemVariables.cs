/*
 * Reports the OS family from Environment.OSVersion.Platform and derives the path separator and
 * per-user data folder from it; each read queries the platform again.
 */
namespace SylaLix.Desktop.Core.Constants;

public static class SystemVariables
{
    public static bool IsUnix
    {
        get
        {
            var platformEnum = Environment.OSVersion.Platform;
            return platformEnum is PlatformID.Unix or PlatformID.MacOSX;
        }
    }

    public static char PathSeparator => IsUnix ? '/' : '\\';

    public static string LocalAppDataFolder
    {
        get
        {
            var platformEnum = Environment.OSVersion.Platform;
            // Unix and macOS get the home folder plus "/.local/share/" with a trailing slash;
            // other platforms get the ApplicationData folder without one.
            return platformEnum switch
            {
                PlatformID.Unix or PlatformID.MacOSX => Environment.GetFolderPath(Environment.SpecialFolder
                    .UserProfile) + "/.local/share/",
                _ => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
            };
        }
    }
}
