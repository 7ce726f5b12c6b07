using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Dashboard.Backend.DAL.Migrations.SqlServer
{
    [DbContext(typeof(Dashboard.Backend.DAL.Data.Services.DashboardSqlServerContext))]
    [Migration("20260825064951_InitialCreate")]
    public partial class InitialCreate : Migration
    {
    }
}
