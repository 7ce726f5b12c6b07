/*
 * Links a user to an operation claim by their ids, with its own key and a status.
 */
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity
{
    public class UserOperationClaim: IEntity
    {
        [Key]
        public int UOC_ID { get; set; }
        public int UOC_UserID { get; set; }
        public int UOC_OperationClaimID { get; set; }
        public int UOC_Status { get; set; }
    }
}
