/*
 * Asks for a password reset by email, which must be present and well-formed.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.Admin;

public class ResetAdminPasswordCommandRequest
{
    [Required][EmailAddress]public string Email { get; init; }
}
