/*
 * User account data. Password and FullName are left out of JSON.
 */
using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.Base.Interfaces;

namespace SylaLix.Shared.PublicApi.User;

public class User: IIdentified
{
    public int Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }

    /// <summary>
    /// Joins the names with a space, and a null part counts as empty, so a user with only LastName
    /// set gets a leading space.
    /// </summary>
    [JsonIgnore]
    public string FullName => FirstName + " " + LastName;

    public string Email { get; set; }
    [JsonIgnore]
    public string Password { get; set; }
    public string Phone { get; set; }
    public string Address { get; set; }

    public bool EmailIsVerified { get; set; }

    public bool Subscribed { get; set; }
    public bool ConfirmedAgreement { get; set; }
}
