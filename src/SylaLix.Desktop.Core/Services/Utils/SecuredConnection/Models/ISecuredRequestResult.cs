/*
 * Minimal result shape exposing the RequestStatus of a secured-connection request.
 */
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;

namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models;

public interface ISecuredRequestResult
{
    RequestStatus SecuredRequestStatus { get; }
}
