/*
 * Builds SftpConnection objects for the inherited connection list and exposes that list as
 * SftpConnections.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;

public class SftpService : SecuredConnectionService<ISftpConnection>, ISftpService
{
    public IEnumerable<ISftpConnection> SftpConnections => Connections;

    protected override ISftpConnection Create(SshAuthInfo authInfo) => new SftpConnection(authInfo);
}
