/*
 * SFTP form of the connection service, adding an enumerable view of its connections.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;

public interface ISftpService : ISecuredConnectionService<ISftpConnection>
{
    IEnumerable<ISftpConnection> SftpConnections { get; }
}
