using Dashboard.Backend.DAL.DTO;
using Dashboard.Backend.DAL.Enums;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class Component : IEntity
    {
        [DisplayName("id")]
        [Key]
        public int COM_ID {  get; set; }
        [DisplayName("typeid")]
        public int? COM_TypeID { get; set; }
        [DisplayName("name")]
        public string COM_Name { get; set; }
        [DisplayName("createdate")]
        public DateTime COM_CreateDate { get; set; }
        public int? COM_Status { get; set; }//1 yayinda
        [DisplayName("showInList")]
        public bool? COM_ShowInList { get; set; }
        [DisplayName("parentid")]
        public int? COM_ParentID { get; set; }
        [DisplayName("slug")]
        public string? COM_Slug { get; set; }
        /// <summary>
        /// Although it sits above the summary, this attribute still applies to COM_Properties.
        /// </summary>
        [DisplayName("properties")]

        /// <summary>
        /// string to PropertyModel
        /// </summary>
        public string? COM_Properties { get; set; }
        [DisplayName("order")]
        public int? COM_Order { get; set; }
        /// <summary>
        /// NotMapped members are never read from or written to the database, so callers must fill
        /// them after a query.
        /// </summary>
        [NotMapped]
        public string TypeName { get; set; }
        [NotMapped]
        public int? usecount { get; set; }
        [NotMapped]
        public List<Component> Components {  get; set; }//bileşen kabını bulduğu bileşenleri
        /// <summary>
        /// NotMapped, yet the contexts map it explicitly through COM_ParentID, so it can be
        /// included.
        /// </summary>
        [NotMapped]
        [ForeignKey("COM_ParentID")]
        public Component ParentComponent { get; set; }
        /// <summary>
        /// This is the parsed form of COM_Properties. Changing only this object saves nothing;
        /// COM_Properties must be updated as well.
        /// </summary>
        [NotMapped]
        public PropertyModel properties { get; set; }
        /// <summary>
        /// This field is separate from the stored COM_Status, and nothing here keeps the two in
        /// step.
        /// </summary>
        [NotMapped]
        public int Status { get; set; }
        [NotMapped]
        public ComponentType ComponentType { get; set; }
        /// <summary>
        /// As with ParentComponent, the contexts map it despite NotMapped.
        /// </summary>
        [NotMapped]
        [ForeignKey("COM_ParentID")]
        public List<Component> SubComponents { get; set; }
        /// <summary>
        /// Mapped by convention; ParentComponent and SubComponents are mapped by the contexts.
        /// </summary>
        public List<PageComponent> PageComponents {  get; set; }
        [NotMapped]
        public PageComponent Pcom { get; set; }
    }
    public class ComponentType : IEntity
    {
        [Key]
        public int CMT_ID { get; set; }
        public string? CMT_Name { get; set; }
        public int? CMT_Status { get; set; }
        public string? CMT_Slug {  get; set; }
    }
}
