/*
 * Outcome codes for secured-connection requests, covering connection state and authentication
 * failures.
 */
namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;

public enum RequestStatus
{
    Ok,
    Failed,
    ProxyError,
    AuthFailed,
    ConnectionError,
    NotConnected,
    AlreadyConnected,
    UnknownError,
    WrongAuthMethod
}
