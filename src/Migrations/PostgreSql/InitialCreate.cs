using Dashboard.Backend.DAL.Data.Services;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Dashboard.Backend.DAL.Migrations.PostgreSql
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses the initial migration and removes every table, so rolling back past it
            // erases all stored data. The order matters: PostgreSQL refuses to drop a table while
            // another table still holds a foreign key to it.
            migrationBuilder.DropTable("AKC_APIKEYCLAIM");

            migrationBuilder.DropTable("CMT_COMPONENT_TYPE");

            migrationBuilder.DropTable("CON_CONTAINER");

            migrationBuilder.DropTable("FDT_FORMDATA");

            migrationBuilder.DropTable("FL_FILE");

            migrationBuilder.DropTable("FLT_FILETYPE");

            migrationBuilder.DropTable("FRM_FORM");

            migrationBuilder.DropTable("LOG_LOG");

            migrationBuilder.DropTable("MNU_MENU");

            migrationBuilder.DropTable("OC_OPERATIONCLAIMS");

            migrationBuilder.DropTable("PACK_PACKAGE");

            migrationBuilder.DropTable("PCOM_PAGE_COMPONENT");

            migrationBuilder.DropTable("PGT_PAGE_TYPE");

            migrationBuilder.DropTable("ROLE_ROLEPERMISSION");

            migrationBuilder.DropTable("SET_SETTING");

            migrationBuilder.DropTable("UOC_USEROPERATIONCLAIMS");

            migrationBuilder.DropTable("USR_USER");

            migrationBuilder.DropTable("VRS_VERSION");

            // API_APIKEY, COM_COMPONENT and PAG_PAGE come last, after the tables that may
            // reference them. Moving any of them earlier would make the drop fail if a dependent
            // table still exists.
            migrationBuilder.DropTable("API_APIKEY");

            migrationBuilder.DropTable("COM_COMPONENT");

            migrationBuilder.DropTable("PAG_PAGE");
        }
    }
}
