/*
 * Describes a file by its type id and type name, slug, name, link and status. Date is a string, so
 * its format depends on whoever fills it.
 */
namespace Dashboard.Backend.DAL.DTO.File
{
    public class FileDto
    {
        public int Id { get; set; }
        public int TypeId { get; set; }
        public string? TypeName { get; set; }
        public string? Slug { get; set; }
        public string? Name { get; set; }
        public string? Link { get; set; }
        public string? Date { get; set; }
        public int Status { get; set; }
    }
}
