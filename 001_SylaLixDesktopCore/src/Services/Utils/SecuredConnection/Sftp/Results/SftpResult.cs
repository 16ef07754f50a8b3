using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Results;

/// <summary>
/// Outcome of an SFTP request; SecuredRequestStatus tells whether the connection carried it.
/// </summary>
public record SftpResult(SftpStatus Status, RequestStatus SecuredRequestStatus = RequestStatus.Ok) : ISecuredRequestResult;
