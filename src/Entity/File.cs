/*
 * Declares the stored file entity and its file type. File keeps its stored columns next to several
 * NotMapped values that EF Core never loads, so code has to set them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class File : IEntity
    {
        [Key]
        public int FL_ID { get; set; }
        public string? FL_Name { get; set; }
        public string? FL_Slug { get; set; }
        public string? FL_Link { get; set; }
        /// <summary>
        /// FL_TypeID is a plain int column. FileType and TypeName are NotMapped, so EF Core does
        /// not load them from it.
        /// </summary>
        public int FL_TypeID { get; set; }
        [NotMapped]
        public string TypeName { get; set; }
        public DateTime FL_Date { get; set; }
        public int FL_Status { get; set; }
        public int? FL_Order { get; set; }
        [NotMapped]
        public FileType FileType { get; set; }
        /// <summary>
        /// FileSize and isImage default to 0 and false. Width and height stay null unless they are
        /// set.
        /// </summary>
        [NotMapped]
        public long FileSize { get; set; } = 0;
        [NotMapped]
        public bool isImage { get; set; } = false;

        [NotMapped]
        public int? width { get; set; }
        [NotMapped]
        public int? height { get; set; }
    }

    /// <summary>
    /// FLT_ParentID is nullable, so a file type can exist without a parent.
    /// </summary>
    public class FileType : IEntity
    {
        [Key]
        public int FLT_ID { get; set; }
        public string? FLT_Name { get; set; }
        public int? FLT_ParentID { get; set; }
        public int? FLT_DataID { get; set; }
        public bool? FLT_UseSlugPath { get; set; }
    }
}
