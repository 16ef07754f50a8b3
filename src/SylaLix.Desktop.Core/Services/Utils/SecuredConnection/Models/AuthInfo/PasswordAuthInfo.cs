using Renci.SshNet;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

/// <summary>
/// Logs in with the user's password.
/// </summary>
public class PasswordAuthInfo : SshAuthInfo
{
    public string Password { get; init; }

    internal override ConnectionInfo ToConnectionInfo() => new PasswordConnectionInfo(Host, Port, User, Password);
}
