/*
 * Maps table AKC_APIKEYCLAIM. Each row grants one permission id to one API key, carries its own
 * status, and links to ApiKey through AKC_ApiKeyId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity;

[Table("AKC_APIKEYCLAIM")]
public class ApiKeyClaim : IEntity
{
    [Key]
    public int AKC_ID { get; set; }
    public int AKC_ApiKeyId { get; set; }
    public int AKC_PermissionId { get; set; }
    public int AKC_Status { get; set; } = 1;

    [ForeignKey(nameof(AKC_ApiKeyId))]
    public ApiKey? ApiKey { get; set; }
}
