/*
 * Describes a page type row with its name, slug, status, CSS class and a text column of
 * components, keyed by PGT_ID.
 */
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity
{
    public class PageType: IEntity
    {
        [Key]
        public int PGT_ID { get; set; }
        public string? PGT_Name { get; set; }
        public string? PGT_Components { get; set; }
        public int? PGT_Status { get; set; }
        public string? PGT_Slug { get; set; }
        public int? PGT_HasSubPage { get; set; }
        public string? PGT_CssClass { get; set; }

    }
}
