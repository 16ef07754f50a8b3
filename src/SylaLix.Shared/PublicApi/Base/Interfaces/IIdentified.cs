namespace SylaLix.Shared.PublicApi.Base.Interfaces;

/// <summary>
/// Representation of database unit with int identifying
/// </summary>
public interface IIdentified
{
    /// <summary>
    /// Int identity, alongside the Guid in IdentifiedUnit.
    /// </summary>
    int Id { get; set; }
}
