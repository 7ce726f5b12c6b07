/*
 * Carries one component placed on a page: its container, order, and value in text, tag, date and
 * integer forms, with child placements in SubComponents. PageComponentViewDto is a flatter,
 * lower-case view with untyped data.
 */
using Dashboard.Backend.DAL.DTO;
using Dashboard.Backend.DAL.Entity;
using Dashboard.Backend.DAL.DTO.PageComponent;
namespace Dashboard.Backend.DAL.DTO.PageComponent
{
    public class PageComponentDto
    {
        public int Id { get; set; }
        public int? PageId { get; set; }
        public int? ComponentId { get; set; }
        public int? ContainerId { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? Order { get; set; }
        public string? Name { get; set; }
        public int? Status { get; set; }
        public int? ParentId { get; set; }
        public string? Value { get; set; }
        public string? ValueTag { get; set; }
        public DateTime? ValueDate { get; set; }
        public int? ValueInt { get; set; }
        public string? Properties { get; set; }
        public ComponentDto? Component { get; set; }
        public string? ComponentTitle { get; set; }
        /// <summary>
        /// Starts empty, so nesting can begin without a null check.
        /// </summary>
        public List<PageComponentDto> SubComponents { get; set; } = new();
    }
    public class PageComponentViewDto
    {
        public int id { get; set; }
        public string componentname { get; set; }
        public string slug { get; set; }

        /// <summary>
        /// Typed as object, so data of any shape can be placed here.
        /// </summary>
        public object data { get; set; }
        public int pageId { get; set; }

        public DateTime item_date { get; set; }

    }

}
