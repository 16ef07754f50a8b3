/*
 * Common shape of an SSH-style connection: host, port, user and connected state, with an async
 * connect that reports a request status and a synchronous disconnect.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection;

public interface ISecuredConnection
{
    string Host { get; }
    int Port { get; }
    string User { get; }
    bool Connected { get; }

    Task<ISecuredRequestResult> ConnectAsync();
    void Disconnect();
}
