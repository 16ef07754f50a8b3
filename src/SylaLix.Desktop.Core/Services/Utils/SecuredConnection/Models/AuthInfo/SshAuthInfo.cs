using Renci.SshNet;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

/// <summary>
/// Where and as whom a secured connection logs in; each subclass adds its own credentials.
/// </summary>
public abstract class SshAuthInfo
{
    public string Host { get; init; }
    public int Port { get; init; }
    public string User { get; init; }

    internal abstract ConnectionInfo ToConnectionInfo();
}
