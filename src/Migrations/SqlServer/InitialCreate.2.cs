#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Dashboard.Backend.DAL.Migrations.SqlServer
{
    public partial class InitialCreate : Migration {
    }
}
