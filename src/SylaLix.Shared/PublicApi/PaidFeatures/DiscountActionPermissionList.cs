using System.Collections.Generic;
using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class DiscountActionPermissionList
{
    /// <summary>
    /// Any entry in PermittedUsers makes the action Limited; an empty or null list keeps it
    /// Unlimited. BannedUsers plays no part.
    /// </summary>
    [JsonIgnore]
    public DiscountActionAccessibility Accessibility => PermittedUsers?.Count > 0 ? DiscountActionAccessibility.Limited : DiscountActionAccessibility.Unlimited;
    public List<int> PermittedUsers { get; set; } = new List<int>();
    public List<int> BannedUsers { get; set; } = new List<int>();
}
