/*
 * Maps a package record. It holds optional ids of the page, container, page component, menu, file
 * or setting it concerns, plus a type, a note, the creating and approving users with their dates,
 * an object string and a status. DisplayName attributes give each column a short label.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dashboard.Backend.DAL.Entity
{
    /// <summary>
    /// Unlike the other entity classes in this document, Package does not implement IEntity.
    /// </summary>
    public class Package
    {
        private object pack;

        public Package()
        {
        }

        /// <summary>
        /// Only stores the argument in the private field. No mapped property is set.
        /// </summary>
        public Package(object pack)
        {
            this.pack = pack;
        }

        [Key]
        [DisplayName("Id")]
        public int PACK_ID { get; set; }

        /// <summary>
        /// PageId through SettingId are six nullable int columns, so a package can leave any of
        /// them empty.
        /// </summary>
        [DisplayName("PageId")]
        public int? PACK_PageID { get; set; }

        [DisplayName("ContainerId")]
        public int? PACK_ContainerID { get; set; }

        [DisplayName("PcomId")]
        public int? PACK_PcomID { get; set; }

        [DisplayName("MenuId")]
        public int? PACK_MenuID { get; set; }

        [DisplayName("FileId")]
        public int? PACK_FileID { get; set; }

        [DisplayName("SettingId")]
        public int? PACK_SettingID { get; set; }

        [DisplayName("Type")]
        public int PACK_Type { get; set; }

        [DisplayName("Note")]
        public string? PACK_Note { get; set; }

        [DisplayName("UserID")]
        public int PACK_UserID { get; set; }

        [DisplayName("CreateDate")]
        public DateTime PACK_CreateDate { get; set; }

        /// <summary>
        /// The approver and approval date are nullable, unlike the creator and creation date, which
        /// are always set.
        /// </summary>
        [DisplayName("ApproveUserId")]
        public int? PACK_ApproveUserID { get; set; }

        [DisplayName("ApproveDate")]
        public DateTime? PACK_ApproveDate { get; set; }

        [DisplayName("Object")]
        public string PACK_Object { get; set; }

        [DisplayName("Status")]
        public int PACK_Status { get; set; }


    }
}
