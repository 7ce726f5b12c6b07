/*
 * Pairs a file type id with Name, which is declared as an int.
 */
namespace Dashboard.Backend.DAL.DTO.FileType
{
    public class FileTypeDto
    {
        public int Id { get; set; }
        public int Name { get; set; }
    }
}
