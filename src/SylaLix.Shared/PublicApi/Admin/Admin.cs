using System.Text.Json.Serialization;

namespace SylaLix.Shared.PublicApi.Admin;

public class Admin
{
    public int Id { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    
    [JsonIgnore]
    public string? FullName => FirstName + " " + LastName;
    public string? Email { get; set; }
    public bool? IsActive { get; set; }
    
    // WARNING:
    // This property is sent ass a request parameter for authentication and regeneration by/of Admin!
    // Should always be stored only in BLL layer!
    // NEVER TO BE STORED IN DATABASE AND SENT TO ADMIN WEB UI!!!
    [JsonIgnore]
    public string? Password { get; set; }
    public string? Phone { get; set; }
    public int RoleId { get; set; }
    /// <summary>
    /// The id of the admin who acted on this record.
    /// </summary>
    public int FromAdminId { get; set; }
}
