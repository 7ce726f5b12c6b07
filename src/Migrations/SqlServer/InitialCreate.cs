/*
 * Builds the SQL Server schema for the application's pages, components, menus, files, forms,
 * settings, users, permissions, API keys, versions and logs through Entity Framework Core
 * migrations, and removes it again. Up creates twenty-one tables, each keyed by an int identity
 * column, and then adds indexes on the foreign key columns. Tables that reference other tables are
 * created after the tables they point to. Down drops the same twenty-one tables, taking the
 * referencing tables before the referenced ones so no constraint blocks a drop. The migrations
 * runtime calls Up and Down, which must stay mirror images so a rollback leaves none of these
 * tables behind; nullable reference annotations are off, so each column's nullability comes only
 * from its nullable argument.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Dashboard.Backend.DAL.Migrations.SqlServer;

/// <inheritdoc />
public partial class InitialCreate : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The tables from API_APIKEY through VRS_VERSION have no constraint pointing at any other
        // table, so their order among themselves does not matter. AKC_APIKEYCLAIM and
        // PCOM_PAGE_COMPONENT come last because their foreign keys need the tables they name to
        // exist already. Every identity annotation uses seed 1 and increment 1, so an empty table
        // gives its first row id 1, the next row 2, and so on.
        migrationBuilder.CreateTable(
            name: "API_APIKEY",
            columns: table => new
            {
                API_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                API_OwnerUserId = table.Column<int>(type: "int", nullable: false),
                API_CreatedByUserId = table.Column<int>(type: "int", nullable: false),
                API_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                API_Prefix = table.Column<string>(type: "nvarchar(max)", nullable: false),
                API_KeyHash = table.Column<string>(type: "nvarchar(max)", nullable: false),
                API_ExpiresAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                API_Status = table.Column<int>(type: "int", nullable: false),
                API_LastUsedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                API_CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false)
            },
            constraints: table =>
            {
                // Each key row must carry a prefix and a hash, never the key text itself.
                // API_OwnerUserId and API_CreatedByUserId are plain ints with no constraint to
                // USR_USER, so the database does not check that those users exist. Expiry and
                // last-use times are optional datetime2 values, which store no time zone offset.
                table.PrimaryKey("PK_API_APIKEY", x => x.API_ID);
            });

        migrationBuilder.CreateTable(
            name: "CMT_COMPONENT_TYPE",
            columns: table => new
            {
                CMT_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                CMT_Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CMT_Status = table.Column<int>(type: "int", nullable: true),
                CMT_Slug = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                // Name and slug are required for every component type, while status may be null.
                // The slug is nvarchar(max), which SQL Server cannot use as an index key, so no
                // index or unique constraint covers it.
                table.PrimaryKey("PK_CMT_COMPONENT_TYPE", x => x.CMT_ID);
            });

        // COM_TypeID is nullable and has no constraint to CMT_COMPONENT_TYPE, so a component may
        // hold a type id that matches no row. COM_ShowInList is a nullable bit, so it has three
        // states: true, false and null.
        migrationBuilder.CreateTable(
            name: "COM_COMPONENT",
            columns: table => new
            {
                COM_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                COM_TypeID = table.Column<int>(type: "int", nullable: true),
                COM_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                COM_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                COM_Status = table.Column<int>(type: "int", nullable: true),
                COM_ShowInList = table.Column<bool>(type: "bit", nullable: true),
                COM_ParentID = table.Column<int>(type: "int", nullable: true),
                COM_Slug = table.Column<string>(type: "nvarchar(max)", nullable: true),
                COM_Properties = table.Column<string>(type: "nvarchar(max)", nullable: true),
                COM_Order = table.Column<int>(type: "int", nullable: true)
            },
            constraints: table =>
            {
                // Apart from the key, the only constraint is the self reference on COM_ParentID,
                // which lets components form a tree. A null parent means the component has no
                // parent row.
                table.PrimaryKey("PK_COM_COMPONENT", x => x.COM_ID);
                // This key's name does not follow the FK_ pattern of the other keys, so a later
                // migration that drops or alters it has to use this exact string. No onDelete is
                // given, so it takes no action: SQL Server refuses to delete a component that
                // still has child components. The PCOM_PAGE_COMPONENT key likewise refuses to
                // delete a component that page rows still use.
                table.ForeignKey(
                    name: "COM_COMPONENT_COM_COMPONENT_COM_ID_fk",
                    column: x => x.COM_ParentID,
                    principalTable: "COM_COMPONENT",
                    principalColumn: "COM_ID");
            });

        migrationBuilder.CreateTable(
            name: "CON_CONTAINER",
            columns: table => new
            {
                CON_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                CON_PageID = table.Column<int>(type: "int", nullable: false),
                CON_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                CON_Order = table.Column<int>(type: "int", nullable: false),
                CON_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                CON_Slug = table.Column<string>(type: "nvarchar(max)", nullable: true),
                CON_Status = table.Column<int>(type: "int", nullable: false),
                CON_ParentID = table.Column<int>(type: "int", nullable: true),
                CON_CSS = table.Column<string>(type: "nvarchar(max)", nullable: true)
            },
            constraints: table =>
            {
                // CON_PageID is required and CON_ParentID is optional, but neither has a foreign
                // key or an index. The database accepts any int in them, and queries filtering on
                // them cannot seek on an index.
                table.PrimaryKey("PK_CON_CONTAINER", x => x.CON_ID);
            });

        migrationBuilder.CreateTable(
            name: "FDT_FORMDATA",
            columns: table => new
            {
                FDT_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                FDT_FormID = table.Column<int>(type: "int", nullable: false),
                FDT_Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                FDT_Value = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                // Both the field name and its value are required strings. FDT_FormID is not
                // constrained to FRM_FORM, so form data rows can outlive or precede their form.
                table.PrimaryKey("PK_FDT_FORMDATA", x => x.FDT_ID);
            });

        migrationBuilder.CreateTable(
            name: "FL_FILE",
            columns: table => new
            {
                FL_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                FL_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                FL_Slug = table.Column<string>(type: "nvarchar(max)", nullable: true),
                FL_Link = table.Column<string>(type: "nvarchar(max)", nullable: true),
                FL_TypeID = table.Column<int>(type: "int", nullable: false),
                FL_Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                FL_Status = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // FL_TypeID is required but has no constraint to FLT_FILETYPE, so a file's type id
                // is not checked against existing file types. FL_Link and FL_Slug may both be
                // null.
                table.PrimaryKey("PK_FL_FILE", x => x.FL_ID);
            });

        migrationBuilder.CreateTable(
            name: "FLT_FILETYPE",
            columns: table => new
            {
                FLT_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                FLT_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                FLT_ParentID = table.Column<int>(type: "int", nullable: true),
                FLT_DataID = table.Column<int>(type: "int", nullable: true),
                FLT_UseSlugPath = table.Column<bool>(type: "bit", nullable: true)
            },
            constraints: table =>
            {
                // FLT_ParentID and FLT_DataID are nullable ints with no foreign key. Unlike the
                // menu and page tables, the database therefore does not check that a file type's
                // parent exists. FLT_UseSlugPath is a nullable bit with three states.
                table.PrimaryKey("PK_FLT_FILETYPE", x => x.FLT_ID);
            });

        migrationBuilder.CreateTable(
            name: "FRM_FORM",
            columns: table => new
            {
                FRM_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                FRM_Title = table.Column<string>(type: "nvarchar(max)", nullable: false),
                FRM_Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                FRM_Type = table.Column<int>(type: "int", nullable: false),
                FRM_Status = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // Every form column is required, so inserts must supply title, date, type and
                // status. No other table references FRM_FORM with a constraint.
                table.PrimaryKey("PK_FRM_FORM", x => x.FRM_ID);
            });

        migrationBuilder.CreateTable(
            name: "LOG_LOG",
            columns: table => new
            {
                LOG_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                LOG_UserID = table.Column<string>(type: "nvarchar(max)", nullable: true),
                LOG_Value = table.Column<string>(type: "nvarchar(max)", nullable: true),
                LOG_OldValue = table.Column<string>(type: "nvarchar(max)", nullable: true),
                LOG_NewValue = table.Column<string>(type: "nvarchar(max)", nullable: true),
                LOG_Type = table.Column<int>(type: "int", nullable: false),
                LOG_SourceID = table.Column<int>(type: "int", nullable: true),
                LOG_Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                LOG_IpAddress = table.Column<string>(type: "nvarchar(max)", nullable: true)
            },
            constraints: table =>
            {
                // LOG_UserID is a string, while USR_ID is an int, and there is no foreign key. A
                // log row keeps whatever text it was given even if the user row is later removed.
                // LOG_SourceID is an optional int with no constraint.
                table.PrimaryKey("PK_LOG_LOG", x => x.LOG_ID);
            });

        // MNU_Order and MNU_Status are required, while every text column, including URL, target
        // and rel, may be null.
        migrationBuilder.CreateTable(
            name: "MNU_MENU",
            columns: table => new
            {
                MNU_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                MNU_Title = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Url = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Icon = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Image = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Order = table.Column<int>(type: "int", nullable: false),
                MNU_ParentID = table.Column<int>(type: "int", nullable: true),
                MNU_Status = table.Column<int>(type: "int", nullable: false),
                MNU_Slug = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Target = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Class = table.Column<string>(type: "nvarchar(max)", nullable: true),
                MNU_Rel = table.Column<string>(type: "nvarchar(max)", nullable: true)
            },
            constraints: table =>
            {
                // Menu items form a tree through MNU_ParentID, which the constraint below
                // enforces.
                table.PrimaryKey("PK_MNU_MENU", x => x.MNU_ID);
                // No onDelete is given, so it takes no action: deleting a menu item that still has
                // children fails. Child items must be removed or re-parented first.
                table.ForeignKey(
                    name: "FK_MNU_MENU_MNU_MENU_MNU_ParentID",
                    column: x => x.MNU_ParentID,
                    principalTable: "MNU_MENU",
                    principalColumn: "MNU_ID");
            });

        migrationBuilder.CreateTable(
            name: "OC_OPERATIONCLAIMS",
            columns: table => new
            {
                OC_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                OC_Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                OC_Status = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // Claim names are required but not unique at the database level. An nvarchar(max)
                // column cannot carry a unique index, so any duplicate check lives in the code
                // that inserts rows.
                table.PrimaryKey("PK_OC_OPERATIONCLAIMS", x => x.OC_ID);
            });

        // A package row points at its target through one of six nullable ids: page, container,
        // page component, menu, file or setting. None of them has a foreign key, so the database
        // neither checks that the target exists nor that only one id is set.
        migrationBuilder.CreateTable(
            name: "PACK_PACKAGE",
            columns: table => new
            {
                PACK_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                PACK_PageID = table.Column<int>(type: "int", nullable: true),
                PACK_ContainerID = table.Column<int>(type: "int", nullable: true),
                PACK_PcomID = table.Column<int>(type: "int", nullable: true),
                PACK_MenuID = table.Column<int>(type: "int", nullable: true),
                PACK_FileID = table.Column<int>(type: "int", nullable: true),
                PACK_SettingID = table.Column<int>(type: "int", nullable: true),
                PACK_Type = table.Column<int>(type: "int", nullable: false),
                PACK_Note = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PACK_UserID = table.Column<int>(type: "int", nullable: false),
                PACK_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                PACK_ApproveUserID = table.Column<int>(type: "int", nullable: true),
                PACK_ApproveDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PACK_Object = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PACK_Status = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // PACK_Object and PACK_Note are required strings. The approving user and approval
                // date stay null until they are filled in, and nothing in the schema links them.
                table.PrimaryKey("PK_PACK_PACKAGE", x => x.PACK_ID);
            });

        // PAG_TypeID has no constraint to PGT_PAGE_TYPE, and PAG_SitemapParentID has none to
        // PAG_PAGE. Only PAG_ParentID, constrained below, is checked by the database. The
        // visibility, search, sitemap and meta flags are nullable bits with three states.
        migrationBuilder.CreateTable(
            name: "PAG_PAGE",
            columns: table => new
            {
                PAG_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                PAG_Title = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Slug = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_TypeID = table.Column<int>(type: "int", nullable: true),
                PAG_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                PAG_OnlineDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PAG_OfflineDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PAG_ModifyDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PAG_PublishStatus = table.Column<int>(type: "int", nullable: true),
                PAG_ParentID = table.Column<int>(type: "int", nullable: true),
                PAG_Metatag = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Metadescription = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Link = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Metatitle = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Order = table.Column<int>(type: "int", nullable: true),
                PAG_Language = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Version = table.Column<int>(type: "int", nullable: true),
                PAG_OldSlug = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Lang = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_CssClass = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_ExtraMetaTag = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_Status = table.Column<int>(type: "int", nullable: true),
                PAG_ShowInSearch = table.Column<bool>(type: "bit", nullable: true),
                PAG_RedirectUrl = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PAG_RedirectStatusCode = table.Column<int>(type: "int", nullable: true),
                PAG_ShowInSitemap = table.Column<bool>(type: "bit", nullable: true),
                PAG_MetaIndex = table.Column<bool>(type: "bit", nullable: true),
                PAG_MetaFollow = table.Column<bool>(type: "bit", nullable: true),
                PAG_CreatorID = table.Column<int>(type: "int", nullable: true),
                PAG_SitemapParentID = table.Column<int>(type: "int", nullable: true)
            },
            constraints: table =>
            {
                // The page tree is kept through PAG_ParentID; online, offline and modify dates are
                // optional datetime2 values.
                table.PrimaryKey("PK_PAG_PAGE", x => x.PAG_ID);
                // No onDelete is given, so it takes no action, and deleting a page that still has
                // child pages fails. This differs from PCOM_PAGE_COMPONENT, whose rows are removed
                // along with their page.
                table.ForeignKey(
                    name: "FK_PAG_PAGE_PAG_PAGE_PAG_ParentID",
                    column: x => x.PAG_ParentID,
                    principalTable: "PAG_PAGE",
                    principalColumn: "PAG_ID");
            });

        migrationBuilder.CreateTable(
            name: "PGT_PAGE_TYPE",
            columns: table => new
            {
                PGT_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                PGT_Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PGT_Components = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PGT_Status = table.Column<int>(type: "int", nullable: true),
                PGT_Slug = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PGT_HasSubPage = table.Column<int>(type: "int", nullable: true),
                PGT_CssClass = table.Column<string>(type: "nvarchar(max)", nullable: true)
            },
            constraints: table =>
            {
                // PGT_HasSubPage is an int, not a bit, so it can hold more than two values.
                // PGT_Components is an optional free-text column with no link to
                // CMT_COMPONENT_TYPE.
                table.PrimaryKey("PK_PGT_PAGE_TYPE", x => x.PGT_ID);
            });

        migrationBuilder.CreateTable(
            name: "ROLE_ROLEPERMISSION",
            columns: table => new
            {
                ROLE_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                ROLE_RoleId = table.Column<int>(type: "int", nullable: false),
                ROLE_PermissionId = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // Each row links one role id to one permission id. There is no foreign key and no
                // unique constraint on the pair, so the same link can be stored twice unless the
                // writing code prevents it.
                table.PrimaryKey("PK_ROLE_ROLEPERMISSION", x => x.ROLE_ID);
            });

        migrationBuilder.CreateTable(
            name: "SET_SETTING",
            columns: table => new
            {
                SET_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                SET_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                SET_Value = table.Column<string>(type: "nvarchar(max)", nullable: true),
                SET_Type = table.Column<int>(type: "int", nullable: false),
                SET_Status = table.Column<int>(type: "int", nullable: false),
                SET_ParentID = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // SET_ParentID is required, unlike the nullable parent ids elsewhere, so every
                // setting row must carry some parent value. No foreign key checks that value.
                table.PrimaryKey("PK_SET_SETTING", x => x.SET_ID);
            });

        migrationBuilder.CreateTable(
            name: "UOC_USEROPERATIONCLAIMS",
            columns: table => new
            {
                UOC_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                UOC_UserID = table.Column<int>(type: "int", nullable: false),
                UOC_OperationClaimID = table.Column<int>(type: "int", nullable: false),
                UOC_Status = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // Each row grants one operation claim to one user. UOC_UserID and
                // UOC_OperationClaimID have no constraints to USR_USER or OC_OPERATIONCLAIMS, and
                // nothing stops duplicate grants.
                table.PrimaryKey("PK_UOC_USEROPERATIONCLAIMS", x => x.UOC_ID);
            });

        // USR_PasswordSalt and USR_PasswordHash are required varbinary columns, so every user row
        // must supply both byte arrays. USR_Password is a separate nullable string.
        // USR_TokenVersion is a required int, so inserts must set it.
        migrationBuilder.CreateTable(
            name: "USR_USER",
            columns: table => new
            {
                USR_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                USR_Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_Password = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_Type = table.Column<int>(type: "int", nullable: false),
                USR_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                USR_Status = table.Column<int>(type: "int", nullable: false),
                USR_Level = table.Column<int>(type: "int", nullable: false),
                USR_Pages = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_SiteAccess = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_UsePublish = table.Column<bool>(type: "bit", nullable: false),
                USR_PasswordSalt = table.Column<byte[]>(type: "varbinary(max)", nullable: false),
                USR_PasswordHash = table.Column<byte[]>(type: "varbinary(max)", nullable: false),
                USR_FirstName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_LastName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_RefreshTokenHash = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_RefreshTokenCreated = table.Column<DateTime>(type: "datetime2", nullable: true),
                USR_RefreshTokenExpiry = table.Column<DateTime>(type: "datetime2", nullable: true),
                USR_LastLoginDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                USR_LastLoginIP = table.Column<string>(type: "nvarchar(max)", nullable: true),
                USR_TokenVersion = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // The refresh token is held as a hash with its own created and expiry times, all
                // nullable, so a user without a token has nulls here. Email is nullable and not
                // unique at the database level.
                table.PrimaryKey("PK_USR_USER", x => x.USR_ID);
            });

        migrationBuilder.CreateTable(
            name: "VRS_VERSION",
            columns: table => new
            {
                VRS_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                VRS_EntityType = table.Column<int>(type: "int", nullable: false),
                VRS_EntityID = table.Column<int>(type: "int", nullable: false),
                VRS_Version = table.Column<int>(type: "int", nullable: false),
                VRS_Source = table.Column<int>(type: "int", nullable: false),
                VRS_Label = table.Column<string>(type: "nvarchar(max)", nullable: true),
                VRS_Object = table.Column<string>(type: "nvarchar(max)", nullable: false),
                VRS_Note = table.Column<string>(type: "nvarchar(max)", nullable: true),
                VRS_UserID = table.Column<int>(type: "int", nullable: false),
                VRS_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: false)
            },
            constraints: table =>
            {
                // A version row identifies its subject by the pair of VRS_EntityType and
                // VRS_EntityID, with no foreign key, because the pair can point into different
                // tables. No constraint makes VRS_Version unique per entity, so version numbering
                // is kept by the code that writes rows.
                table.PrimaryKey("PK_VRS_VERSION", x => x.VRS_ID);
            });

        // AKC_APIKEYCLAIM is created after API_APIKEY because its foreign key names that table.
        migrationBuilder.CreateTable(
            name: "AKC_APIKEYCLAIM",
            columns: table => new
            {
                AKC_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                AKC_ApiKeyId = table.Column<int>(type: "int", nullable: false),
                AKC_PermissionId = table.Column<int>(type: "int", nullable: false),
                AKC_Status = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // AKC_PermissionId has no foreign key, so only the API key side of each claim is
                // checked by the database.
                table.PrimaryKey("PK_AKC_APIKEYCLAIM", x => x.AKC_ID);
                // No onDelete is given, so it takes no action: an API key that still has claim
                // rows cannot be deleted until they are removed.
                table.ForeignKey(
                    name: "FK_AKC_APIKEYCLAIM_API_APIKEY_AKC_ApiKeyId",
                    column: x => x.AKC_ApiKeyId,
                    principalTable: "API_APIKEY",
                    principalColumn: "API_ID");
            });

        // PCOM_PAGE_COMPONENT is created last because its keys reference COM_COMPONENT, PAG_PAGE
        // and itself. A row places one component on one page and can carry a value as text, tag,
        // date or int. PCOM_MainPcomID and PCOM_ContainerID have no constraints.
        migrationBuilder.CreateTable(
            name: "PCOM_PAGE_COMPONENT",
            columns: table => new
            {
                PCOM_ID = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                PCOM_PageID = table.Column<int>(type: "int", nullable: false),
                PCOM_ComponentID = table.Column<int>(type: "int", nullable: false),
                PCOM_CreateDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PCOM_Order = table.Column<int>(type: "int", nullable: true),
                PCOM_Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PCOM_Status = table.Column<int>(type: "int", nullable: true),
                PCOM_ParentID = table.Column<int>(type: "int", nullable: true),
                PCOM_MainPcomID = table.Column<int>(type: "int", nullable: true),
                PCOM_Value = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PCOM_ValueTag = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PCOM_ValueDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PCOM_ValueInt = table.Column<int>(type: "int", nullable: true),
                PCOM_Properties = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PCOM_ContainerID = table.Column<int>(type: "int", nullable: true),
                PCOM_AnchorId = table.Column<string>(type: "nvarchar(max)", nullable: true)
            },
            constraints: table =>
            {
                // Three foreign keys follow, and only the page key cascades.
                table.PrimaryKey("PK_PCOM_PAGE_COMPONENT", x => x.PCOM_ID);
                // No action on delete: a component still used by any page component row cannot be
                // deleted.
                table.ForeignKey(
                    name: "FK_PCOM_PAGE_COMPONENT_COM_COMPONENT_PCOM_ComponentID",
                    column: x => x.PCOM_ComponentID,
                    principalTable: "COM_COMPONENT",
                    principalColumn: "COM_ID");
                // Cascade means deleting a page deletes all its page component rows in the same
                // statement. Because the parent key below takes no action, the delete still fails
                // if a row on another page names one of those rows as its parent.
                table.ForeignKey(
                    name: "FK_PCOM_PAGE_COMPONENT_PAG_PAGE_PCOM_PageID",
                    column: x => x.PCOM_PageID,
                    principalTable: "PAG_PAGE",
                    principalColumn: "PAG_ID",
                    onDelete: ReferentialAction.Cascade);
                // Page components nest through PCOM_ParentID. With no action on delete, a row that
                // still has children cannot be deleted on its own.
                table.ForeignKey(
                    name: "FK_PCOM_PAGE_COMPONENT_PCOM_PAGE_COMPONENT_PCOM_ParentID",
                    column: x => x.PCOM_ParentID,
                    principalTable: "PCOM_PAGE_COMPONENT",
                    principalColumn: "PCOM_ID");
            });

        // The indexes are created after every table exists. Each covers one foreign key column,
        // which SQL Server does not index automatically, so looking up children by parent and
        // checking references when a parent is deleted can seek instead of scanning.
        migrationBuilder.CreateIndex(
            name: "IX_AKC_APIKEYCLAIM_AKC_ApiKeyId",
            table: "AKC_APIKEYCLAIM",
            column: "AKC_ApiKeyId");

        // This index supports finding child components and the check made when a component is
        // deleted.
        migrationBuilder.CreateIndex(
            name: "IX_COM_COMPONENT_COM_ParentID",
            table: "COM_COMPONENT",
            column: "COM_ParentID");

        // This index supports finding child menu items and the no-action check when a menu item is
        // deleted.
        migrationBuilder.CreateIndex(
            name: "IX_MNU_MENU_MNU_ParentID",
            table: "MNU_MENU",
            column: "MNU_ParentID");

        // This index supports finding child pages and the no-action check when a page is deleted.
        migrationBuilder.CreateIndex(
            name: "IX_PAG_PAGE_PAG_ParentID",
            table: "PAG_PAGE",
            column: "PAG_ParentID");

        // This index lets a component delete find any page component rows that still use that
        // component.
        migrationBuilder.CreateIndex(
            name: "IX_PCOM_PAGE_COMPONENT_PCOM_ComponentID",
            table: "PCOM_PAGE_COMPONENT",
            column: "PCOM_ComponentID");

        // This index serves the cascade from PAG_PAGE, which has to find every page component row
        // of a deleted page.
        migrationBuilder.CreateIndex(
            name: "IX_PCOM_PAGE_COMPONENT_PCOM_PageID",
            table: "PCOM_PAGE_COMPONENT",
            column: "PCOM_PageID");

        // This index supports finding nested page components and the parent check that can block a
        // cascade.
        migrationBuilder.CreateIndex(
            name: "IX_PCOM_PAGE_COMPONENT_PCOM_ParentID",
            table: "PCOM_PAGE_COMPONENT",
            column: "PCOM_ParentID");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Tables holding foreign keys are dropped before the tables they reference:
        // AKC_APIKEYCLAIM goes first here and API_APIKEY near the end. Dropping a table also
        // removes its indexes and constraints, so no separate index drops are needed.
        migrationBuilder.DropTable(
            name: "AKC_APIKEYCLAIM");

        migrationBuilder.DropTable(
            name: "CMT_COMPONENT_TYPE");

        migrationBuilder.DropTable(
            name: "CON_CONTAINER");

        migrationBuilder.DropTable(
            name: "FDT_FORMDATA");

        migrationBuilder.DropTable(
            name: "FL_FILE");

        migrationBuilder.DropTable(
            name: "FLT_FILETYPE");

        migrationBuilder.DropTable(
            name: "FRM_FORM");

        migrationBuilder.DropTable(
            name: "LOG_LOG");

        // MNU_MENU references only itself, so it can be dropped in one step at any point.
        migrationBuilder.DropTable(
            name: "MNU_MENU");

        migrationBuilder.DropTable(
            name: "OC_OPERATIONCLAIMS");

        migrationBuilder.DropTable(
            name: "PACK_PACKAGE");

        // PCOM_PAGE_COMPONENT must be gone before COM_COMPONENT and PAG_PAGE, because its foreign
        // keys would otherwise block those drops.
        migrationBuilder.DropTable(
            name: "PCOM_PAGE_COMPONENT");

        migrationBuilder.DropTable(
            name: "PGT_PAGE_TYPE");

        migrationBuilder.DropTable(
            name: "ROLE_ROLEPERMISSION");

        migrationBuilder.DropTable(
            name: "SET_SETTING");

        migrationBuilder.DropTable(
            name: "UOC_USEROPERATIONCLAIMS");

        migrationBuilder.DropTable(
            name: "USR_USER");

        migrationBuilder.DropTable(
            name: "VRS_VERSION");

        // API_APIKEY is dropped only after AKC_APIKEYCLAIM, the one table whose foreign key points
        // at it.
        migrationBuilder.DropTable(
            name: "API_APIKEY");

        // COM_COMPONENT is dropped after PCOM_PAGE_COMPONENT. Its own self reference does not
        // block dropping it.
        migrationBuilder.DropTable(
            name: "COM_COMPONENT");

        // PAG_PAGE is dropped last, after PCOM_PAGE_COMPONENT, whose cascading page key referenced
        // it.
        migrationBuilder.DropTable(
            name: "PAG_PAGE");
    }
}
