/*
 * Links a role to a permission by their ids, with ROLE_ID as its own key.
 */
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity
{
    public class RolePermission: IEntity
    {
        [Key]
        public int ROLE_ID { get; set; }
        public int ROLE_RoleId { get; set; }
        public int ROLE_PermissionId { get; set; }

    }
}
