/*
 * Base for the SSH and SFTP connections. It builds an SSH.NET client from the login data, reports
 * that client's address and state, and turns the outcome of connecting into a RequestStatus. Each
 * subclass wraps that status in its own result type through Result.
 */
using System.Net.Sockets;
using Renci.SshNet;
using Renci.SshNet.Common;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection;

/// <summary>
/// What SSH and SFTP connections share over an SSH.NET client: the address, connecting and
/// disconnecting.
/// </summary>
public abstract class SecuredConnection<TClient> : ISecuredConnection where TClient : BaseClient
{
    protected readonly TClient Client;

    protected SecuredConnection(SshAuthInfo authInfo, Func<ConnectionInfo, TClient> createClient)
    {
        // The factory lets each subclass choose its client type, while the login data always goes
        // through ToConnectionInfo.
        Client = createClient(authInfo.ToConnectionInfo());
    }

    public string Host => Client.ConnectionInfo.Host;
    public int Port => Client.ConnectionInfo.Port;
    public string User => Client.ConnectionInfo.Username;
    public bool Connected => Client.IsConnected;

    /// <summary>
    /// How a request that failed went: NotConnected once the connection is gone.
    /// </summary>
    protected RequestStatus FailedRequest => Connected ? RequestStatus.Failed : RequestStatus.NotConnected;

    public async Task<ISecuredRequestResult> ConnectAsync()
    {
        // A call on a live connection does not reconnect; callers that accept only Ok, as
        // FirmwareService does, treat AlreadyConnected as a failure.
        if (Connected)
            return Result(RequestStatus.AlreadyConnected);
        try
        {
            await Client.ConnectAsync(CancellationToken.None);
            return Result(RequestStatus.Ok);
        }
        catch (Exception e)
        {
            // The exceptions SSH.NET throws while connecting are mapped to statuses, and any other
            // exception becomes UnknownError instead of escaping.
            return Result(e switch
            {
                SshAuthenticationException => RequestStatus.AuthFailed,
                ProxyException => RequestStatus.ProxyError,
                SocketException or SshConnectionException or SshOperationTimeoutException => RequestStatus.ConnectionError,
                _ => RequestStatus.UnknownError
            });
        }
    }

    public void Disconnect() => Client.Disconnect();

    protected abstract ISecuredRequestResult Result(RequestStatus status);
}
