/*
 * Links a discount action, held only by its identified base type, to the users permitted or banned
 * from it.
 */
using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class DiscountActionLimit
{
    public IdentifiedUnit DiscountAction { get; set; } = null;
    public DiscountActionPermissionList Permissions { get; init; } = new DiscountActionPermissionList();
}
