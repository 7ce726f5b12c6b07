/*
 * Maps a user account row: login email, password data, type, level and status, and access lists
 * stored as text. It also holds a hashed refresh token with its creation and expiry times, and the
 * last login date and IP.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity
{
    public class User : IEntity
    {
       [Key]
       public int USR_ID { get; set; } 
       public string USR_Email { get; set; }
	   public string USR_Password { get; set; }
	   public int USR_Type { get; set; }
	   public DateTime? USR_CreateDate { get; set; }
	   public int USR_Status { get; set; }
	   public int USR_Level { get; set; }
	   public string? USR_Pages { get; set; }
	   public string USR_SiteAccess { get; set; }
	   public bool USR_UsePublish { get; set; }
       public byte[]? USR_PasswordSalt { get; set; }
       public byte[]? USR_PasswordHash { get; set; }
       public string? USR_FirstName { get; set; }
       public string? USR_LastName { get; set; }
       public string? USR_RefreshTokenHash { get; set; }
       public DateTime? USR_RefreshTokenCreated { get; set; }
       public DateTime? USR_RefreshTokenExpiry { get; set; }
       public DateTime? USR_LastLoginDate { get; set; }
       public string? USR_LastLoginIP { get; set; }
       /// <summary>
       /// Non-nullable, so a newly built User starts at version 0.
       /// </summary>
       public int USR_TokenVersion { get; set; }
    }
}
