/*
 * Supplies SSH connections through the shared secured-connection base: Create wraps the auth info
 * in an SshConnection, and SshConnections exposes the base's Connections.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;

public class SshService : SecuredConnectionService<ISshConnection>, ISshService
{
    IEnumerable<ISshConnection> ISshService.SshConnections => Connections;

    protected override ISshConnection Create(SshAuthInfo authInfo) => new SshConnection(authInfo);
}
