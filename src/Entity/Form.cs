/*
 * Declares a form record and the name/value rows that belong to it through FDT_FormID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class Form : IEntity
    {
        [Key]
        public int FRM_ID { get; set; }
        public string? FRM_Title { get; set; }
        public DateTime FRM_Date { get; set; }
        public int FRM_Type { get; set; }
        public int FRM_Status { get; set; }
        /// <summary>
        /// NotMapped, so EF Core never fills it. It stays null until code assigns the form's rows.
        /// </summary>
        [NotMapped]
        public List<FormData> FormDatas { get; set; }
    }

    public class FormData: IEntity
    {
        [Key]
        public int FDT_ID { get; set; }
        public int FDT_FormID { get; set; }
        public string? FDT_Name { get; set; }
        public string? FDT_Value { get; set; }
    }
}
