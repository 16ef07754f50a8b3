/*
 * Base for the SSH and SFTP services: CreateConnection builds a connection through the subclass's
 * Create and keeps it in Connections until RemoveConnection is called, even after it disconnects.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection;

/// <summary>
/// Keeps the connections it creates until they are removed.
/// </summary>
public abstract class SecuredConnectionService<T> : ISecuredConnectionService<T> where T : ISecuredConnection
{
    private readonly List<T> _connections = [];

    public IReadOnlyCollection<T> Connections => _connections.AsReadOnly();

    public T CreateConnection(SshAuthInfo authInfo)
    {
        var connection = Create(authInfo);
        _connections.Add(connection);
        return connection;
    }

    public void RemoveConnection(T connection) => _connections.Remove(connection);

    protected abstract T Create(SshAuthInfo authInfo);
}
