using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Results;

/// <summary>
/// Outcome of an SFTP request: Status tells what became of the file, SecuredRequestStatus how the
/// request went over the connection.
/// </summary>
public record SftpResult(SftpStatus Status, RequestStatus SecuredRequestStatus = RequestStatus.Ok) : ISecuredRequestResult;
