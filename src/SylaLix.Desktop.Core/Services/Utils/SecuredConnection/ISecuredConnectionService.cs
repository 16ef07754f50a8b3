/*
 * Creates connections of type T from SSH authentication data, lists them read-only and removes one
 * on request.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;
using System.Collections.Generic;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection;

public interface ISecuredConnectionService<T> where T : ISecuredConnection
{
    IReadOnlyCollection<T> Connections { get; }

    T CreateConnection(SshAuthInfo authInfo);
    void RemoveConnection(T connection);
}
