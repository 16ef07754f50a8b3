/*
 * Settable, shared entry names for a firmware archive and their path prefix.
 */
namespace SylaLix.Desktop.Core.Constants;

public class FirmwareArchiveData
{
    public static string VersionFile = ".version";
    public static string FirmwareFile = "fw";
    public static string EntryPrefix = "./";
}
