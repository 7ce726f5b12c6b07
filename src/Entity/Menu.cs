/*
 * Maps one menu entry with its link, display and ordering fields and an optional parent id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class Menu:IEntity
    {
        [Key]
        public int MNU_ID { get; set; }
        public string MNU_Title { get; set; }
        public string MNU_Description { get; set; }
        public string MNU_Url { get; set; }
        public string MNU_Icon { get; set; }
        public string MNU_Image { get; set; }
        public int MNU_Order { get; set; }
        public int? MNU_ParentID { get; set; }
        public int MNU_Status { get; set; }
        public string MNU_Slug { get; set; }
        public string MNU_Target { get; set; }
        public string MNU_Class { get; set; }
        public string MNU_Rel { get; set; }
        /// <summary>
        /// Neither navigation carries NotMapped. By convention EF Core therefore treats SubMenus
        /// and MenuSub as relationships to Menu unless a context configures them otherwise.
        /// </summary>
        public List<Menu> SubMenus { get; set; }
        public Menu MenuSub { get; set; }
    }
}
