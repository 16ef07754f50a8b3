/*
 * SSH form of the connection service; its SshConnections view is protected, so it isn't visible
 * through ISshService references.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;

public interface ISshService : ISecuredConnectionService<ISshConnection>
{
    protected IEnumerable<ISshConnection> SshConnections { get; }
}
