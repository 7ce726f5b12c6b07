/*
 * Maps one component placed on a page. PCOM_PageID and PCOM_ComponentID are non-nullable keys to
 * Page and Component, PCOM_ParentID lets placements nest, and the PCOM_Value columns hold the
 * content as text, tag, date or integer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class PageComponent: IEntity
    {
        [Key]
        public int PCOM_ID { get; set; }
        public int PCOM_PageID { get; set; }
        public int PCOM_ComponentID { get; set; }
        public DateTime? PCOM_CreateDate { get; set; }
        public int? PCOM_Order { get; set; }
        [DisplayName("pcomname")]
        public string? PCOM_Name { get; set; }
        public int? PCOM_Status { get; set; }
        public int? PCOM_ParentID { get; set; }
        public int? PCOM_MainPcomID { get; set; }
        public string? PCOM_Value { get; set; }
        public string? PCOM_ValueTag { get; set; }
        public DateTime? PCOM_ValueDate { get; set; }
        public int? PCOM_ValueInt { get; set; }
        public string? PCOM_Properties { get; set; }

        /// <summary>
        /// Here ForeignKey names the key property on this class, so ParentPcom is the placement
        /// whose PCOM_ID equals PCOM_ParentID, and a null PCOM_ParentID means it has no parent.
        /// </summary>
        [ForeignKey("PCOM_ParentID")]
        public PageComponent? ParentPcom { get; set; }
        [ForeignKey("PCOM_PageID")]
        public Page? Page { get; set; }
        [NotMapped]
        public List<Component>? PComponents { get; set; }
        [ForeignKey("PCOM_ComponentID")]
        public Component? PComponent { get; set; }
        /// <summary>
        /// Starts as an empty list, so code can add to a newly built instance without a null check.
        /// </summary>
        public List<PageComponent>? subPcoms { get; set; } = new List<PageComponent>() { };
        public int? PCOM_ContainerID { get; set; }
        public string? PCOM_AnchorId { get; set; }


    }
}
