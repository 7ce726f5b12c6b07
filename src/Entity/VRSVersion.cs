/*
 * Stores one saved version of an entity. It records the entity type and id, the version number and
 * source, a label and note, the user and the creation time, and VRS_Object holds the content as a
 * string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity;

public class VRSVersion : IEntity
{
    [Key]
    public int VRS_ID { get; set; }
    public int VRS_EntityType { get; set; }
    public int VRS_EntityID { get; set; }
    public int VRS_Version { get; set; }
    public int VRS_Source { get; set; }
    public string? VRS_Label { get; set; }
    public string? VRS_Object { get; set; }
    public string? VRS_Note { get; set; }
    public int VRS_UserID { get; set; }
    public DateTime VRS_CreateDate { get; set; }
}
