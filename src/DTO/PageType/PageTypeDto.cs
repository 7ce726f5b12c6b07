/*
 * Describes a page type with its component list kept as a string, its status, slug and CSS class.
 * PageTypeViewModel groups page type entities, a name/value pair, an uploaded file and a single
 * page type as both entity and DTO.
 */
using Dashboard.Backend.DAL.Entity;
using Microsoft.AspNetCore.Http;
namespace Dashboard.Backend.DAL.DTO.PageType
{
    public class PageTypeDto
    {
        public int Id { get; set; }

        public string? Name { get; set; }
        public string? Components { get; set; }
        public int Status { get; set; }
        public string? Slug { get; set; }
        public int? HasSubPage { get; set; }
        public string? CssClass { get; set; }
    }


    public class PageTypeViewModel
    {
        public List<Entity.PageType> PageTypes { get; set; }
        public string Name { get; set; }

        public string Value { get; set; }
        /// <summary>
        /// IFormFile comes from ASP.NET Core, which is why this file imports
        /// Microsoft.AspNetCore.Http.
        /// </summary>
        public IFormFile File { get; set; }
        public Entity.PageType PageType { get; set; }
        public DTO.PageType.PageTypeDto PageTypeDto { get; set; }
    }
}
