/*
 * Records one permission granted to a user, keyed by USR_PERID, with the id of the user who
 * assigned it and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity;

public class UserPermission : IEntity
{
    [Key]
    public int USR_PERID { get; set; }
    public int USR_ID { get; set; }
    public int USR_PermissionID { get; set; }
    public int USR_AssignedBy { get; set; }
    public DateTime USR_AssignedDate { get; set; }
}
