/*
 * Describes a component as a tree node that points to its parent and holds its children, along
 * with its type and its display properties. The models below turn a JSON properties string into
 * fields through Newtonsoft.Json. A null or empty string leaves their defaults in place. Otherwise
 * each model deserializes a separate instance and copies its fields across.
 */
using Dashboard.Backend.DAL.Entity;
using Newtonsoft.Json;
namespace Dashboard.Backend.DAL.DTO
{
    public class ComponentDto
    {
        public int Id { get; set; }
        public int? TypeId { get; set; }
        public string? Name { get; set; }
        public DateTime CreateDate { get; set; }
        public int? Status { get; set; }
        public bool? ShowInList { get; set; }
        public int? ParentId { get; set; }
        public string? Slug { get; set; }
        public PropertiesDto Properties { get; set; }
        public int? Order { get; set; }
        public string? TypeName { get; set; }
        public int? UseCount { get; set; }
        public ComponentDto? ParentComponent { get; set; }
        /// <summary>
        /// SubComponents starts as an empty list, so children can be added without a null check,
        /// while ParentComponent stays null for a root.
        /// </summary>
        public List<ComponentDto> SubComponents { get; set; } = new();
        public int ParsedStatus { get; set; }
        public ComponentTypeDto ComponentType { get; set; }
    }

    /// <summary>
    /// The lower-case names match PropertyModel's eight fields one for one.
    /// </summary>
    public class PropertiesDto
    {
        public bool required { get; set; }
        public string? maxlength { get; set; }
        public string? filetypes { get; set; }
        public string? imageSize { get; set; }
        public string? items { get; set; }
        public string? description { get; set; }
        public string? image { get; set; }
        public string? pagetype { get; set; }
    }
    /// <summary>
    /// Holds only the first five of those fields, without description, image and pagetype.
    /// </summary>
    public class ComponentProperty
    {
        public bool required { get; set; }
        public string? maxlength { get; set; }
        public string? filetypes { get; set; }
        public string? imageSize { get; set; }
        public string? items { get; set; }
    }


    public class ComponentTypeDto
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int? Status { get; set; }
        public string? Slug { get; set; }
    }

    /// <summary>
    /// A title/value pair of optional strings.
    /// </summary>
    public class Dictionary
    {
        public string? title { get; set; }
        public string? value { get; set; }
    }


    public class PcomPropertiesModel
    {
        public string? headingLevel { get; set; }
        public int? folderId { get; set; }

        public PcomPropertiesModel()
        {
        }
        /// <summary>
        /// Newtonsoft builds the temporary instance through the public parameterless constructor,
        /// so this constructor does not run again for it. For example,
        /// '{"headingLevel":"h2","folderId":5}' sets headingLevel to "h2" and folderId to 5.
        /// </summary>
        public PcomPropertiesModel(string properties)
        {
            if (string.IsNullOrEmpty(properties))
                return;

            var model = JsonConvert.DeserializeObject<PcomPropertiesModel>(properties);
            // The JSON literal null deserializes to null and leaves both fields unset, while
            // malformed JSON throws out of this constructor.
            if (model == null)
                return;
            this.headingLevel = model.headingLevel;
            this.folderId = model.folderId;
        }
    }

    public class PropertyModel
    {
        public bool required { get; set; }
        public string? maxlength { get; set; }
        public string? filetypes { get; set; }
        public string? imageSize { get; set; }
        public string? items { get; set; }
        public string? description { get; set; }
        public string? image { get; set; }
        public string? pagetype { get; set; }

        public PropertyModel()
        {
        }
        /// <summary>
        /// As with PcomPropertiesModel, a null or empty string leaves every field at its default.
        /// </summary>
        public PropertyModel(string properties)
        {
            if (string.IsNullOrEmpty(properties))
                return;

            // The eight fields are copied from a separate instance, and malformed JSON throws out
            // of the constructor.
            var model = JsonConvert.DeserializeObject<PropertyModel>(properties);
            if (model == null)
                return;
            this.description = model.description;
            // required is a plain bool, so a JSON object without that key copies false.
            this.required = model.required;
            this.maxlength = model.maxlength;
            this.filetypes = model.filetypes;
            this.imageSize = model.imageSize;
            this.pagetype = model.pagetype;
            this.items = model.items;
            this.image = model.image;
        }
    }
}
