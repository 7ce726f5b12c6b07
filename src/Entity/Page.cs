/*
 * Describes a page row for Entity Framework. Mapped columns hold the title, slug, scheduling
 * dates, SEO and sitemap flags and redirect data. The [NotMapped] members hold values the database
 * never stores, such as the type name, preview text and component lists. Pages form a tree through
 * PAG_ParentID, with PageSubList as the children side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    public class Page: IEntity
    {
        [Key]
        public int PAG_ID { get; set; }
        /// <summary>
        /// Excluded from mapping, so HasSubPage, Preview and PageComponents stay null after a query
        /// unless code fills them in.
        /// </summary>
        [NotMapped]
        public int? HasSubPage { get; set; }
        public string PAG_Title { get; set; }
        [NotMapped]
        public string? Preview { get; set; }
        [NotMapped]
        public string[]? PageComponents { get; set; }
        public string PAG_Slug { get; set; }
        /// <summary>
        /// PAG_TypeID is a plain nullable column: no foreign key attribute ties it to PageType, and
        /// PAG_TypeName is not stored.
        /// </summary>
        public int? PAG_TypeID { get; set; }
        [NotMapped]
        public string? PAG_TypeName { get; set; }
        public DateTime PAG_CreateDate { get; set; }
        public DateTime? PAG_OnlineDate { get; set; }
        public DateTime? PAG_OfflineDate { get; set; }
        public DateTime? PAG_ModifyDate { get; set; }
        public int? PAG_PublishStatus { get; set; }
        public int? PAG_ParentID { get; set; }
        public string? PAG_Metatag { get; set; }
        public string? PAG_Metadescription { get; set; }
        public string? PAG_Link { get; set; }
        public string? PAG_Metatitle { get; set; }
        public int? PAG_Order { get; set; }
        public string? PAG_Language { get; set; }
        public int? PAG_Version { get; set; }
        public string? PAG_OldSlug { get; set; }
        public string? PAG_Lang { get; set; }
        public string? PAG_CssClass { get; set; }
        public string? PAG_ExtraMetaTag { get; set; }
        public int? PAG_Status { get; set; }
        public bool? PAG_ShowInSearch { get; set; }
        public string? PAG_RedirectUrl { get; set; }
        public int? PAG_RedirectStatusCode { get; set; }
        public bool? PAG_ShowInSitemap { get; set; }
        public bool? PAG_MetaIndex { get; set; }
        public bool? PAG_MetaFollow { get; set; }
        public int? PAG_CreatorID { get; set; }
        public int? PAG_SitemapParentID { get; set; }

        /// <summary>
        /// On a collection, EF Core reads ForeignKey as naming the key on the child pages.
        /// PageSubList therefore holds the pages whose PAG_ParentID equals this PAG_ID, and a null
        /// PAG_ParentID marks a page with no parent.
        /// </summary>
        [ForeignKey("PAG_ParentID")]
        public List<Page>? PageSubList { get; set; }
        /// <summary>
        /// PcomList, PagePcoms and Pcom are NotMapped; the contexts still map PagePcoms, the
        /// inverse of PageComponent.Page.
        /// </summary>
        [NotMapped]
        public List<PageComponent>? PcomList { get; set; }
        [NotMapped]
        public List<PageComponent>? PagePcoms { get; set; }
        [NotMapped]
        public PageComponent? Pcom { get; set; }
        [NotMapped]
        public Page? PageSub { get; set; }
        [NotMapped]
        public Page? ParentPage { get; set; }
        [NotMapped]
        public PageType? PageType { get; set; }
    }
}
