/*
 * Maps a named operation claim with an integer status, keyed by OC_ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class OperationClaim : IEntity
    {
        [Key]
        public int OC_ID { get; set; }
        public string OC_Name { get; set; }
        public int OC_Status { get; set; }
    }
}
