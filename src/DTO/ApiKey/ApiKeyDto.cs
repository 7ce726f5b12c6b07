/*
 * Holds one API key's owner, creator, name, prefix, hash, status and timestamps, together with the
 * claims attached to it as ApiKeyClaimDto items.
 */
namespace Dashboard.Backend.DAL.DTO.ApiKey
{
    public class ApiKeyDto
    {
        public int? Id { get; set; }
        public int? OwnerUserId { get; set; }
        public int? CreatedByUserId { get; set; }
        public string? Name { get; set; }
        public string? Prefix { get; set; }
        /// <summary>
        /// Unlike Name and Prefix, KeyHash is declared non-nullable but has no initializer.
        /// </summary>
        public string KeyHash { get; set; }
        public int? Status { get; set; }
        public DateTime? ExpiresAt { get; set; }
        public DateTime? LastUsedAt { get; set; }
        public DateTime? CreatedAt { get; set; }
        /// <summary>
        /// Claims has no initializer, so it is null until a caller assigns a list.
        /// </summary>
        public List<ApiKeyClaimDto> Claims { get; set; }
    }
}
