/*
 * Holds one named setting as a text value, with an integer type, status and parent id. DisplayName
 * gives SET_ID and SET_Name their shown labels.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity
{
    public class Setting: IEntity
    {
        [Key]
        [DisplayName("Id")]
        public int SET_ID { get; set; }

        [DisplayName("Name")]
        public string? SET_Name { get; set; }
        public string? SET_Value { get; set; }
        public int SET_Type { get; set; }
        public int SET_Status { get; set; }
        public int SET_ParentID { get; set; }

    }
}
