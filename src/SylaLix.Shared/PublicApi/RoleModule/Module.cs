/*
 * A module identified by a numeric Id and a name.
 */
namespace SylaLix.Shared.PublicApi.RoleModule;

public class Module
{
    public int Id { get; set; }
    public string Name { get; set; }
}
