/*
 * Entity for a page container row, with a constructor that copies a ContainerDto field by field
 * into the mapped columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{

    public class Container:IEntity
    {
        public Container() { }
        /// <summary>
        /// Copies all nine ContainerDto values, Id included, so a DTO with an existing id yields an
        /// entity for that row. SubList stays empty.
        /// </summary>
        public Container(DTO.Container.ContainerDto dto)
        {
            CON_ID = dto.Id;
            CON_PageID = dto.PageId;
            CON_CreateDate = dto.CreateDate;
            CON_Order = dto.Order;
            CON_Name = dto.Name;
            CON_Slug = dto.Slug;
            CON_Status = dto.Status;
            CON_ParentID = dto.ParentID;
            CON_CSS = dto.CSS;
        }
        [Key]
        public int CON_ID { get; set; }
        public int CON_PageID { get; set; }
        public DateTime CON_CreateDate { get; set; }
        public int CON_Order { get; set; }
        public string CON_Name { get; set; }
        public string CON_Slug { get; set; }
        public int CON_Status { get; set; }
        public int? CON_ParentID { get; set; }
        public string CON_CSS { get; set; }

        /// <summary>
        /// Not stored. It is initialized empty so children can be appended to any new instance.
        /// </summary>
        [NotMapped]
        public List<Container> SubList { get; set; } = new();
    }
}
