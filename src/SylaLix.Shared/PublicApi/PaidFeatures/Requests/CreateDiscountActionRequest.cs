using System.Diagnostics.CodeAnalysis;
using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures.Requests;

/// <summary>
/// The init accessors are set only by deserialisation, which is why the unused-accessor warning is
/// suppressed.
/// </summary>
[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
public class CreateDiscountActionRequest
{
    /// <summary>
    /// Limits that apply to the discount action created with this request.
    /// </summary>
    public DiscountActionPermissionList DiscountActionLimit { get; init; } = new();
    /// <summary>
    /// Represents discount action
    /// </summary>
    public DiscountAction DiscountAction { get; init; } = new();
    /// <summary>
    /// Represents if action should be hidden while presenting in admin panel
    /// </summary>
    public bool Hidden { get; init; } = false;
}
