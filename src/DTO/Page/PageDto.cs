/*
 * Models a page with its SEO, publishing, redirect and hierarchy fields, plus per-language entries
 * built from Language. LanguageList seeds a fixed TR and EN pair for a page id. PageViewModel
 * bundles page entities with a name/value pair.
 */
using Dashboard.Backend.DAL.Entity;
namespace Dashboard.Backend.DAL.DTO.Page
{
    public class PageDto
    {
        public int Id { get; set; }
        public string? Ids { get; set; }
        public string? Preview { get; set; }
        public string? Title { get; set; }
        public string? Slug { get; set; }
        public int? TypeId { get; set; }
        public string? TypeName { get; set; }
        public DateTime CreateDate { get; set; }
        public int? PublishStatus { get; set; }
        /// <summary>
        /// OnlineDate and OfflineDate are strings, while CreateDate is a DateTime.
        /// </summary>
        public string? OnlineDate { get; set; }
        public string? OfflineDate { get; set; }
        public int? Status { get; set; }
        public bool? ShowInSearch { get; set; }
        public bool? ShowInSitemap { get; set; }
        public bool? MetaIndex { get; set; }
        public bool? MetaFollow { get; set; }
        public int? RedirectStatusCode { get; set; }
        public string[]? PageComponents { get; set; }
        public int? ParentId { get; set; }
        public string? MetaTag { get; set; }
        public string? ExtraMetaTag { get; set; }
        public string? Description { get; set; }
        public string? MetaTitle { get; set; }
        public string? RedirectUrl { get; set; }
        public int? Order { get; set; }
        public int? HasSubPage { get; set; }
        public int? SitemapParentId { get; set; }
        public Language? Language { get; set; }
        public List<Language>? Languages { get; set; }
        public string? CssClass { get; set; }
        public string? Lang { get; set; }
        /// <summary>
        /// A page can carry one nested page and a list of pages in addition to its ParentId link.
        /// </summary>
        public PageDto? PageSubDto { get; set; }
        public List<PageDto>? PageListDto { get; set; }
    }

    public class LanguageList
    {
        public List<Language> languages { get; set; }

        public LanguageList()
        {
            languages = new List<Language>();
        }

        /// <summary>
        /// Adds "TR" and then "EN", both pointing at pageid. Their url stays null because the
        /// two-argument call binds to the constructor that does not set it.
        /// </summary>
        public LanguageList(int pageid)
        {
            languages = new List<Language>();
            languages.Add(new Language("TR", pageid));
            languages.Add(new Language("EN", pageid));
        }
    }
    public class Language
    {
        public string lang { get; set; }
        public string url { get; set; }
        public int pageid { get; set; }

        public Language(string _lang, int _pageid)
        {
            this.lang = _lang;
            this.pageid = _pageid;
        }

        /// <summary>
        /// C# prefers an overload that needs no default values, so a two-argument call reaches the
        /// constructor above. Only an explicit third argument reaches this one.
        /// </summary>
        public Language(string _lang, int _pageid, string _url = "")
        {
            this.lang = _lang;
            this.pageid = _pageid;
            this.url = _url;
        }

        /// <summary>
        /// Leaves lang and url null and pageid 0.
        /// </summary>
        public Language()
        {

        }
    }

    public class PageViewModel
    {
        public List<Entity.Page> Pages { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public Entity.Page Page { get; set; }
    }
}
