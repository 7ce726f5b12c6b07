/*
 * Maps one API key row to table API_APIKEY. Each row holds owner and creator user ids, a name, a
 * prefix, a hash of the key, optional expiry and last-use times, a status and its claims.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity;

[Table("API_APIKEY")]
public class ApiKey : IEntity
{
    [Key]
    public int API_ID { get; set; }
    public int API_OwnerUserId { get; set; }
    public int API_CreatedByUserId { get; set; }
    public string API_Name { get; set; }
    public string API_Prefix { get; set; } = "";
    public string API_KeyHash { get; set; } = "";
    public DateTime? API_ExpiresAt { get; set; }
    /// <summary>
    /// New instances start with status 1, the value of Enums.Status.Active.
    /// </summary>
    public int API_Status { get; set; } = 1;
    public DateTime? API_LastUsedAt { get; set; }
    public DateTime API_CreatedAt { get; set; }

    /// <summary>
    /// This is the inverse of ApiKeyClaim.ApiKey. It starts as an empty list, so claims can be
    /// added to a new key without a null check.
    /// </summary>
    public ICollection<ApiKeyClaim> Claims { get; set; } = new List<ApiKeyClaim>();
}
