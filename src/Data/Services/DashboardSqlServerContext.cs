using Microsoft.EntityFrameworkCore;

namespace Dashboard.Backend.DAL.Data.Services;

/// <summary>
/// SQL Server: the delete behaviours are the other way round from PostgreSQL. Deleting a page, a
/// menu or a page component takes the rows under it along; the database takes no action for the
/// rows under an API key or a component.
/// </summary>
public class DashboardSqlServerContext : DashboardContext
{
    public DashboardSqlServerContext(DbContextOptions<DashboardSqlServerContext> options) : base(options)
    {
    }

    protected override DeleteBehavior ApiKeyAndComponentDelete => DeleteBehavior.NoAction;
    protected override DeleteBehavior PageMenuAndPcomDelete => DeleteBehavior.Cascade;
}
