using Dashboard.Backend.DAL.Data.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Npgsql;

namespace Dashboard.Backend.DAL.Tests;

/// <summary>
/// A PostgreSQL database of a test class's own, on the server that postgresDb of src/appsettings.json
/// names; it is dropped after the class.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    public string ConnectionString { get; } = new NpgsqlConnectionStringBuilder(
        new ConfigurationBuilder().AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json")).Build()
            .GetConnectionString("postgresDb"))
    {
        Database = "dal_test_" + Guid.NewGuid().ToString("N")
    }.ConnectionString;

    public DashboardPostgreSqlContext NewContext() =>
        new(new DbContextOptionsBuilder<DashboardPostgreSqlContext>().UseNpgsql(ConnectionString).Options);

    public void Dispose()
    {
        using var context = NewContext();
        context.Database.EnsureDeleted();
    }
}
