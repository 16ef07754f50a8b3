using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Results;

/// <summary>
/// Outcome of an SSH request: Status tells how it ended, SecuredRequestStatus how the request went
/// over the connection.
/// </summary>
public record SshResult(SshStatus Status, RequestStatus SecuredRequestStatus = RequestStatus.Ok) : ISecuredRequestResult;

/// <summary>
/// Outcome of an SSH request that answers with data, such as a command's output.
/// </summary>
public record SshResult<T>(SshStatus Status, T Data = default, RequestStatus SecuredRequestStatus = RequestStatus.Ok)
    : SshResult(Status, SecuredRequestStatus);
