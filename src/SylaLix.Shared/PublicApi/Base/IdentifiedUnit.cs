using SylaLix.Shared.PublicApi.Base.Interfaces;

namespace SylaLix.Shared.PublicApi.Base;

/// <summary>
/// Base representation of database unit
/// </summary>
public class IdentifiedUnit : IGuidIdentified, IIdentified
{
    /// <summary>
    /// Current database unit's guid
    /// </summary>
    public virtual Guid Guid { get; set; }

    /// <summary>
    /// Current database unit's id
    /// </summary>
    public virtual int Id { get; set; }
}
