using Microsoft.EntityFrameworkCore;

namespace Dashboard.Backend.DAL.Data.Services;

/// <summary>
/// SQL Server: the delete behaviours are the other way round from PostgreSQL. Deleting a page, a
/// menu or a page component takes the rows under it along; the database takes no action for the
/// rows under an API key or a component. SQL Server refuses a foreign key from a table to itself
/// that cascades, so EF Core deletes the loaded sub pages, sub menus and sub page components, and
/// the database takes no action for them.
/// </summary>
public class DashboardSqlServerContext : DashboardContext
{
    public DashboardSqlServerContext(DbContextOptions<DashboardSqlServerContext> options) : base(options)
    {
    }

    protected override DeleteBehavior ApiKeyAndComponentDelete => DeleteBehavior.NoAction;
    protected override DeleteBehavior PageMenuAndPcomDelete => DeleteBehavior.Cascade;
    protected override DeleteBehavior SelfReferenceDelete => DeleteBehavior.ClientCascade;
}
