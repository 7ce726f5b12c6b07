/*
 * Holds one menu item's link, display and ordering fields. ParentId and SubMenus let items nest
 * into a tree.
 */
using Dashboard.Backend.DAL.Entity;
namespace Dashboard.Backend.DAL.DTO.Menu
{
    public class MenuDto
    {
        public int Id { get; set; }
        public string? Title { get; set; }
        public string? Url { get; set; }
        public string? Icon { get; set; }
        public string? Image { get; set; }
        public int Order { get; set; }
        public int? ParentId { get; set; }
        public int Status { get; set; }
        public string? Slug { get; set; }
        public string? Target { get; set; }
        public string? MenuClass { get; set; }
        public string? Description { get; set; }
        public string? Rel { get; set; }
        /// <summary>
        /// SideItems and SubMenus have no initializer, so they are null rather than empty until
        /// they are assigned.
        /// </summary>
        public List<object>? SideItems { get; set; }
        public List<MenuDto>? SubMenus { get; set; }
    }
}
