/*
 * Asks for one access type on one module; Id can be set only at initialization.
 */
using System.ComponentModel.DataAnnotations;

namespace SylaLix.Shared.PublicApi.RoleModule;

public class ModuleAccessRequest
{
    public int Id { get; init; }

    [Required]
    public int ModuleId { get; set; }

    [Required]
    public AccessType AccessType { get; set; }
}
