/*
 * Holds one named setting value with its type, its status and an optional parent setting id.
 */
namespace Dashboard.Backend.DAL.DTO.Setting;

public class SettingDto
{
    public int? Id { get; set; }
    public int? ParentId { get; set; }
    public string? Name { get; set; }
    public string? Value { get; set; }
    public int? Type { get; set; }
    public int? Status { get; set; }
}
