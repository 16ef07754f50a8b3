/*
 * Default settings for reaching the device over SSH and SFTP: folder names, remote firmware paths,
 * one host per OS family, port, user and password, plus credentials built from them.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Constants;

public class AppSettings
{
    private PasswordAuthInfo _windowsAuthInfo;
    private PasswordAuthInfo _unixAuthInfo;


    public string DefaultAppFolder { get; set; } = "SylaLix";
    public string FirmwareFolder { get; set; } = "Firmware";
    public string RemoteFirmwareFolderPath { get; set; } = "/firmware/";
    /// <summary>
    /// Plain concatenation, so the folder must end in a slash: the default gives "/firmware/fw".
    /// </summary>
    public string RemoteFirmwareFilePath => RemoteFirmwareFolderPath + "fw";
    public string RemoteVersionFilePath { get; set; } = ".version";
    public string WindowsIp { get; set; } = "192.168.6.2";
    public string UnixIp { get; set; } = "192.168.7.2";
    public string Ip => SystemVariables.IsUnix ? UnixIp : WindowsIp;
    public int Port { get; set; } = 22;
    public string User { get; set; } = "update";
    public string Password { get; set; } = "YOUR_DEVICE_PASSWORD";
    /// <summary>
    /// Built on first read and cached; later changes to WindowsIp, Port, User or Password don't
    /// reach it.
    /// </summary>
    internal PasswordAuthInfo WindowsAuthInfo => _windowsAuthInfo ??= new PasswordAuthInfo
        { Host = WindowsIp, Port = Port, User = User, Password = Password };

    internal PasswordAuthInfo UnixAuthInfo => _unixAuthInfo ??= new PasswordAuthInfo
        { Host = UnixIp, Port = Port, User = User, Password = Password };

    /// <summary>
    /// Both SFTP variants hand back the same cached object as the plain credentials.
    /// </summary>
    internal PasswordAuthInfo UnixSftpAuthInfo => UnixAuthInfo;
    internal PasswordAuthInfo WindowsSftpAuthInfo => WindowsAuthInfo;
}
