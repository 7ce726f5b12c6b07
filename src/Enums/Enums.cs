/*
 * Declares the enum types nested in the Enums class, many carrying Turkish DescriptionAttribute
 * labels, plus an extension that turns any enum value into its label. GetDescription reads the
 * attribute by reflection from the field named by the value. Members without a label, and numbers
 * with no member, fall back to ToString.
 */
using System.ComponentModel;

namespace Dashboard.Backend.DAL.Enums
{
    /// <summary>
    /// Enums only groups the nested types, so callers name them as Enums.LogType, Enums.Status and
    /// so on.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// ListOrder, SearchBase and Operator number their members implicitly from 0. Reordering or
        /// inserting a member shifts the value of every member after it.
        /// </summary>
        public enum ListOrder
        {
            Asc, Desc, Unorder
        }

        public enum SearchBase { PageTitle, OnlyPage, OnlyPcoms, PageWithPcoms }
        /// <summary>
        /// LessThen has no Description, so GetDescription returns the name exactly as spelled here.
        /// </summary>
        public enum Operator { Equal, NotEqual, LessThen, GreaterThan }

        /// <summary>
        /// There is no member for 0, so default(FileTypes) matches no field and GetDescription
        /// returns "0".
        /// </summary>
        public enum FileTypes
        {
            SAYFA_DOSYALARI = 1,
            MENU_DOSYALARI = 2,
            BILESEN_DOSYALARI = 3,
            COKLU_DOSYA_BILESENLERI = 4
        }
        /// <summary>
        /// Active = 1 matches the status default used by ApiKey and ApiKeyClaim.
        /// </summary>
        public enum Status { Passive = 0, Active = 1, All = 2 }
        /// <summary>
        /// Empty = 0 makes the default value of Lang a named member.
        /// </summary>
        public enum Lang
        {
            Empty = 0,
            TR = 1,
            EN = 2
        }
        /// <summary>
        /// Every member has a Description. For example, LogType.SayfaOnayi gives "Sayfa Onayı". The
        /// value 19 has no member, so (LogType)19 gives "19".
        /// </summary>
        public enum LogType
        {
            [Description("Başarılı Giriş-Çıkış")]
            BasariliGirisCikis = 1,
            [Description("Başarısız Giriş-Çıkış")]
            BasarisizGirisCikis = 2,
            [Description("Sayfa Onayı")]
            SayfaOnayi = 3,
            [Description("Sayfa Geri Alma")]
            SayfaGeriAlma = 4,
            [Description("Sayfa Reddetme")]
            SayfaReddetme = 5,

            [Description("Menü- Ekleme/Düzenleme/Silme İşlemleri")]
            MenuIslemleri = 6,
            [Description("Sayfa Bileşeni- İçerik Ekle/Sil/Güncelle İşlemleri")]
            SayfaBileseniIslemleri = 7,
            [Description("Dosya- Ekle/Sil/Güncelle İşlemleri")]
            DosyaIslemleri = 8,
            [Description("Ayar- Ekle/Sil/Güncelle İşlemleri")]
            AyarIslemleri = 9,
            [Description("Bileşen- Ekle/Sil/Güncelle İşlemleri")]
            BilesenIslemleri = 10,
            [Description("Sayfa Tipi- Ekle/Sil/Güncelle İşlemleri")]
            SayfaTipiIslemleri = 11,

            [Description("Bileşen Onayı")]
            BilesenOnayi = 12,
            [Description("Menü Onayı")]
            MenuOnayi = 13,
            [Description("Ayar Onayı")]
            AyarOnayi = 14,
            [Description("Dosya Onayı")]
            DosyaOnayi = 15,
            [Description("Editör Güncelleme Yorumu")]
            EditorGuncellemeYorumu = 16,
            [Description("Form - Ekle/Sil/Güncelle İşlemleri")]
            FormIslemleri = 17,

            [Description("Kullanıcı - Ekle/Sil/Güncelle İşlemleri")]
            KullaniciIslemleri = 18,

            [Description("Paket eşitleme")]
            PaketEsitleme = 20,

            [Description("Dosya Tipi Ekleme")]
            DosyaTipiEkleme = 21,

            [Description("Dosya Tipi Güncelleme")]
            DosyaTipiGuncelleme = 22,

            [Description("Sayfa Container İşlemleri")]
            SayfaContainerİslemleri = 23,

            [Description("Sayfa Ekle/Sil/Güncelle İşlemleri")]
            SayfaIslemleri = 24,

            [Description("Rol Ekle/Sil/Güncelle İşlemleri")]
            RolIslemleri = 25,

            [Description("Versiyon Geri Alma")]
            VersiyonGeriAlma = 26,
        }
        /// <summary>
        /// Unknown = 0 makes the default a named member, and the values run without gaps from 0 to
        /// 22.
        /// </summary>
        public enum ComponentTypeKind
        {
            Unknown = 0,
            ShortText = 1,
            LongText = 2,
            HTMLContent = 3,
            Number = 4,
            Date = 5,
            Hour = 6,
            Dropdown = 7,
            File = 8,
            FileVideo = 9,
            Image = 10,
            Link = 11,
            CustomData = 12,
            BBCode = 13,
            CheckList = 14,
            RadioList = 15,
            PageSelect = 16,
            MultiPageSelect = 17,
            PageTypeSelect = 18,
            PageRefComp = 19,
            RefComp = 20,
            Json = 21,
            MultipleFile = 22
        }

        /// <summary>
        /// Numbering starts at 1, so default(VersionEntityType) is 0, which names no member.
        /// </summary>
        public enum VersionEntityType
        {
            Page = 1,
            Menu = 2,
            File = 3,
            Setting = 4
        }

        /// <summary>
        /// Draft = 0 makes Draft the value of any unset VersionSource.
        /// </summary>
        public enum VersionSource
        {
            Draft = 0,
            Published = 1
        }

        /// <summary>
        /// Values are grouped by area in numeric blocks (100, 200, 250, 300, 400, 500, 550, 600,
        /// 700, 800, 900, 1000). Because every value is explicit, a new member can take a free
        /// number in its block without changing existing ones.
        /// </summary>
        public enum UserPermission
        {
            // 100's - Dashboard
            [Description("Dashboard görüntüleme")]
            Dashboard_View = 100,
            // 200's - Settings
            [Description("Ayarları düzenleme")]
            Settings_Edit = 200,
            [Description("Ayar ekleme")]
            Settings_Add = 201,
            [Description("Ayar silme")]
            Settings_Delete = 202,
            [Description("Ayar yayınlama")]
            Settings_Publish = 203,


            [Description("Ayar görüntüleme")]
            Settings_View = 204,
            // 250's - Components 
            [Description("Bileşen oluşturma")]
            Component_Add = 250,
            [Description("Bileşen düzenleme")]
            Component_Edit = 251,
            [Description("Bileşen silme")]
            Component_Delete = 252,
            [Description("Bileşen Görüntüleme")]
            Component_View = 253,

            // 300's - Logs 
            [Description("Logları görüntüleme")]
            Logs_View = 300,
            // 400's - Users
            [Description("Kullanıcıları görüntüleme")]
            User_View = 400,
            [Description("Kullanıcı oluşturma")]
            User_Create = 401,
            [Description("Kullanıcı düzenleme")]
            User_Edit = 402,
            [Description("Kullanıcı silme")]
            User_Delete = 403,
            [Description("Rolleri görüntüleme")]
            Role_View = 404,
            [Description("Rol oluşturma")]
            Role_Create = 405,
            [Description("Rol düzenleme")]
            Role_Edit = 406,
            [Description("Rol silme")]
            Role_Delete = 407,
            // 500's - Pages
            [Description("Sayfa görüntüleme")]
            Page_View = 500,
            [Description("Sayfa oluşturma")]
            Page_Create = 501,
            [Description("Sayfa düzenleme")]
            Page_Edit = 502,
            [Description("Sayfa silme")]
            Page_Delete = 503,
            [Description("Sayfa yayınlama")]
            Page_Publish = 504,
            // 550's - Package
            [Description("Paket görüntüleme")]
            Package_View = 550,
            [Description("Paket oluşturma")]
            Package_Add = 551,
            [Description("Paket onaylama")]
            Package_Approve = 552,

            [Description("Versiyon görüntüleme")]
            Version_View = 553,
            [Description("Versiyon Geri Alma")]
            Version_Rollback = 554,
            [Description("Prod Versiyon Geri Alma")]
            Version_RollbackProd = 555,

            // 600's - files
            [Description("Dosya görüntüleme")]
            File_View = 600,
            [Description("Dosya yükleme")]
            File_Upload = 601,
            [Description("Dosya silme")]
            File_Delete = 602,
            [Description("Klasör görüntüleme")]
            Folder_View = 603,
            [Description("Klasör oluşturma")]
            Folder_Create = 604,
            [Description("Klasör düzenleme")]
            Folder_Edit = 605,
            [Description("Klasör silme")]
            Folder_Delete = 606,
            [Description("Dosya yeniden adlandırma")]
            File_Rename = 607,
            //700's Menu
            [Description("Menü görüntüleme")]
            Menu_View = 700,
            [Description("Menü düzenleme")]
            Menu_Edit = 701,
            [Description("Menü silme")]
            Menu_Delete = 702,
            [Description("Menü oluşturma")]
            Menu_Publish = 703,
            // 800's - Forms
            [Description("Formları görüntüleme")]
            Form_View = 800,
            // 900's - Cache
            [Description("Cache temizleme")]
            Cache_Clear = 900,

            // 1000's — API Key management
            [Description("API Key görüntleme")]
            ApiKey_View = 1000,
            [Description("API Key oluşturma")]
            ApiKey_Create = 1001,
            [Description("API Key düzenleme")]
            ApiKey_Edit = 1002,
            [Description("API Key iptal etme")]
            ApiKey_Revoke = 1003,
        }

        /// <summary>
        /// This numbering starts at 1 and is separate from UserPermission, whose smallest value is
        /// 100, so the two ranges never overlap.
        /// </summary>
        public enum ApiKeyPermission
        {
            [Description("İçerik okuma — arama, sayfa/component görüntüleme")]
            ContentRead = 1,
            [Description("İçerik düzenleme — metin değiştirme")]
            ContentWrite = 2,
            [Description("Paket görüntüleme")]
            PackageView = 3,
            [Description("Paket gönderme — onaya")]
            PackageSubmit = 4,
            [Description("Paket onaylama / yayınlama")]
            PackageApprove = 5,
        }

    }
    public static class EnumExtensions
    {
        /// <summary>
        /// Works for any enum type through the Enum base. Example: Enums.ListOrder.Desc has no
        /// attribute and returns "Desc".
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            // For a defined value, ToString gives the member name, so GetField finds the matching
            // public static field. For an undefined value it gives digits, and GetField returns
            // null.
            var field = value.GetType().GetField(value.ToString());
            // A null field skips the attribute lookup. A field without DescriptionAttribute also
            // yields null here.
            var attribute = field == null ? null : (DescriptionAttribute?)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            // Either null case falls back to ToString, so the result is never null.
            return attribute?.Description ?? value.ToString();
        }
    }
}
