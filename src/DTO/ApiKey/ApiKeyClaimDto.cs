/*
 * Carries one claim linking an API key to a permission; every field is nullable, so an unset value
 * stays null.
 */
using Dashboard.Backend.DAL;
using Dashboard.Backend.DAL.Entity;
namespace Dashboard.Backend.DAL.DTO.ApiKey
{
    public class ApiKeyClaimDto
    {
        public int? Id { get; set; }
        public int? ApiKeyId { get; set; }
        public int? PermissionId { get; set; }
        public int? Status { get; set; }
    }
}
