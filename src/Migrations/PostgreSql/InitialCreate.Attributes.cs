using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Dashboard.Backend.DAL.Migrations.PostgreSql
{
    [DbContext(typeof(Dashboard.Backend.DAL.Data.Services.DashboardPostgreSqlContext))]
    [Migration("20260825065523_InitialCreate")]
    public partial class InitialCreate : Migration
    {
    }
}
