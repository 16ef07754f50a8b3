namespace SylaLix.Shared.PublicApi.Base.Interfaces;

/// <summary>
/// Representation of database unit with guid identifying
/// </summary>
public interface IGuidIdentified
{
    /// <summary>
    /// Guid identity, alongside the int Id in IdentifiedUnit.
    /// </summary>
    Guid Guid { get; set; }
}
