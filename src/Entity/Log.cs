/*
 * Maps one log entry: a user id kept as a string, the logged value, optional old and new values, a
 * LogType number, an optional source id, the time and an IP address.
 */
using System.ComponentModel.DataAnnotations;

namespace Dashboard.Backend.DAL.Entity
{
    public class Log : IEntity
    {
        [Key]
        public int LOG_ID { get; set; }
        public string? LOG_UserID { get; set; }
        public string LOG_Value { get; set; }
        public string?  LOG_OldValue { get; set; } = null;
        public string?  LOG_NewValue { get; set; } = null;
        /// <summary>
        /// Holds the int value of an Enums.LogType member. Cast it back to read the label with
        /// GetDescription.
        /// </summary>
        public int LOG_Type { get; set; }
        public int? LOG_SourceID { get; set; }
        public DateTime LOG_Date { get; set; }
        public string? LOG_IpAddress { get; set; }
    }
}
