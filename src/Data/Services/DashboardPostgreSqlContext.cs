using Microsoft.EntityFrameworkCore;

namespace Dashboard.Backend.DAL.Data.Services;

/// <summary>
/// PostgreSQL: an API key or a component takes the rows under it along when deleted, while a page,
/// a menu or a page component that still has rows under it cannot be deleted.
/// </summary>
public class DashboardPostgreSqlContext : DashboardContext
{
    public DashboardPostgreSqlContext(DbContextOptions<DashboardPostgreSqlContext> options) : base(options)
    {
    }

    protected override DeleteBehavior ApiKeyAndComponentDelete => DeleteBehavior.Cascade;
    protected override DeleteBehavior PageMenuAndPcomDelete => DeleteBehavior.Restrict;
}
