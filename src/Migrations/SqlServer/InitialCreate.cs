#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Dashboard.Backend.DAL.Migrations.SqlServer;

/// <inheritdoc />
public partial class InitialCreate : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the tables deletes all their rows with them, and rolling back does not keep a
        // copy. Every later step assumes the tables above it are already gone.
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

        migrationBuilder.DropTable(
            name: "MNU_MENU");

        migrationBuilder.DropTable(
            name: "OC_OPERATIONCLAIMS");

        migrationBuilder.DropTable(
            name: "PACK_PACKAGE");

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

        // These three tables are dropped last. SQL Server refuses to drop a table that a foreign
        // key still references, so any table pointing at them must already be gone by this point.
        // Moving them earlier would make the rollback fail.
        migrationBuilder.DropTable(
            name: "API_APIKEY");

        migrationBuilder.DropTable(
            name: "COM_COMPONENT");

        migrationBuilder.DropTable(
            name: "PAG_PAGE");
    }
}
