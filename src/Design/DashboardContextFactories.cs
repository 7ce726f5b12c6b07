/*
 * Lets EF Core design-time tools build the PostgreSQL and SQL Server contexts without starting the
 * application. Each factory loads appsettings.json through DesignTimeConfig, reads its own
 * connection string and configures the matching provider. A missing string throws before any
 * context is created. DesignTimeConfig searches a short list of folders for the settings file.
 */
using System.IO;
using Dashboard.Backend.DAL.Data.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;

namespace Dashboard.Backend.DAL.Design;

/// <summary>
/// EF Core CLI: varsayılan PostgreSQL — <c>cd Dashboard.Backend.DAL</c> sonra örn.
/// <c>dotnet ef migrations add X --context DashboardPostgreSqlContext</c>
/// SQL Server için aynı projeden: <c>--context DashboardSqlServerContext</c>
/// </summary>
public sealed class DashboardPostgreSqlContextFactory : IDesignTimeDbContextFactory<DashboardPostgreSqlContext>
{
    /// <summary>
    /// args is ignored, so the connection comes only from the settings file.
    /// </summary>
    public DashboardPostgreSqlContext CreateDbContext(string[] args)
    {
        var configuration = DesignTimeConfig.Load();
        // GetConnectionString reads the ConnectionStrings section, here under the key
        // "postgresDb".
        var cs = configuration.GetConnectionString("postgresDb")
                 ?? throw new InvalidOperationException("ConnectionStrings:postgresDb appsettings.json içinde bulunamadı.");
        var optionsBuilder = new DbContextOptionsBuilder<DashboardPostgreSqlContext>();
        optionsBuilder.UseNpgsql(cs);
        return new DashboardPostgreSqlContext(optionsBuilder.Options);
    }
}

public sealed class DashboardSqlServerContextFactory : IDesignTimeDbContextFactory<DashboardSqlServerContext>
{
    public DashboardSqlServerContext CreateDbContext(string[] args)
    {
        var configuration = DesignTimeConfig.Load();
        // The SQL Server context reads a different key, "liveDb", from the same configuration.
        var cs = configuration.GetConnectionString("liveDb")
                 ?? throw new InvalidOperationException("ConnectionStrings:liveDb appsettings.json içinde bulunamadı.");
        var optionsBuilder = new DbContextOptionsBuilder<DashboardSqlServerContext>();
        optionsBuilder.UseSqlServer(cs);
        return new DashboardSqlServerContext(optionsBuilder.Options);
    }
}

internal static class DesignTimeConfig
{
    /// <summary>
    /// The file is optional, so when none is found Build still succeeds with no keys. The factory's
    /// connection string check then throws.
    /// </summary>
    public static IConfiguration Load()
    {
        var basePath = FindAppsettingsDirectory();
        return new ConfigurationBuilder()
            .SetBasePath(basePath)
            .AddJsonFile("appsettings.json", optional: true, reloadOnChange: false)
            .Build();
    }

    private static string FindAppsettingsDirectory()
    {
        // The folders are tried in order: the current directory, a sibling Dashboard.Backend
        // folder, and Dashboard.Backend four levels above the build output. For example, run from
        // the DAL folder with no settings file there, the second candidate wins.
        var candidates = new[]
        {
            Directory.GetCurrentDirectory(),
            Path.Combine(Directory.GetCurrentDirectory(), "..", "Dashboard.Backend"),
            Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "Dashboard.Backend")
        };
        foreach (var dir in candidates)
        {
            // GetFullPath resolves the ".." segments, so the returned base path is absolute.
            var full = Path.GetFullPath(dir);
            if (File.Exists(Path.Combine(full, "appsettings.json")))
                return full;
        }
        // Falls back to the current directory even when no file was found there.
        return Directory.GetCurrentDirectory();
    }
}
