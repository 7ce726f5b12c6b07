/*
 * Runs the design-time factories, the migrations and a comparison of the model against the
 * migrations. The PostgreSQL tests migrate a database of this class's own from the TestDatabase
 * fixture and count its tables. The SQL Server tests only generate a script or track changes in
 * memory. InDirectoryWith puts a given appsettings.json in the current directory for the duration
 * of a factory call.
 */
using System.Text.RegularExpressions;
using Dashboard.Backend.DAL.Data.Services;
using Dashboard.Backend.DAL.Design;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Dashboard.Backend.DAL.Tests;

/// <summary>
/// Jobs 1 to 4: the factories as the EF tools call them, from a working directory that holds
/// appsettings.json, and the models that the migrations were made from.
/// </summary>
public class MigrationTests : IClassFixture<TestDatabase>
{
    private readonly TestDatabase _database;

    public MigrationTests(TestDatabase database) => _database = database;

    /// <summary>
    /// Writes the JSON into a fresh temporary directory and makes it current. The finally block
    /// restores the previous directory and deletes the temporary one even when the action throws,
    /// as in the missing-key test. A returned context stays usable because the factory has already
    /// read its configuration.
    /// </summary>
    private static T InDirectoryWith<T>(string appsettings, Func<T> action)
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        var previous = Directory.GetCurrentDirectory();
        File.WriteAllText(Path.Combine(directory, "appsettings.json"), appsettings);
        Directory.SetCurrentDirectory(directory);
        try
        {
            return action();
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(directory, true);
        }
    }

    /// <summary>
    /// Postgres count(*) is bigint, so it is cast to int; the alias Value is the column name that
    /// SqlQueryRaw reads for a scalar result. The history table is left out, so a fully reverted
    /// database counts 0.
    /// </summary>
    private static int TableCount(DbContext context) =>
        context.Database.SqlQueryRaw<int>(
            "SELECT count(*)::int AS \"Value\" FROM information_schema.tables WHERE table_schema = 'public' AND table_name <> '__EFMigrationsHistory'")
            .Single();

    [Fact]
    public void PostgreSqlFactoryContextMigratesUpAndBackToZero()
    {
        using var context = InDirectoryWith(
            $"{{\"ConnectionStrings\":{{\"postgresDb\":\"{_database.ConnectionString}\"}}}}",
            () => new DashboardPostgreSqlContextFactory().CreateDbContext([]));

        context.Database.Migrate();
        Assert.Equal(21, TableCount(context));

        // Target "0" reverts every migration.
        context.GetService<IMigrator>().Migrate("0");
        Assert.Equal(0, TableCount(context));
    }

    [Fact]
    public void PostgreSqlFactoryWithoutPostgresDbThrows()
    {
        var error = Assert.Throws<InvalidOperationException>(() => InDirectoryWith(
            "{\"ConnectionStrings\":{\"liveDb\":\"Server=localhost\"}}",
            () => new DashboardPostgreSqlContextFactory().CreateDbContext([])));
        Assert.Contains("ConnectionStrings:postgresDb", error.Message);
    }

    [Fact]
    public void SqlServerScriptCreatesTheTablesAndForeignKeys()
    {
        var script = InDirectoryWith(
            "{\"ConnectionStrings\":{\"liveDb\":\"Server=localhost\"}}",
            () =>
            {
                using var context = new DashboardSqlServerContextFactory().CreateDbContext([]);
                // GenerateScript goes from an empty database to the last migration and needs no
                // connection.
                return context.GetService<IMigrator>().GenerateScript();
            });

        // The script also creates __EFMigrationsHistory, so 21 tables give 22 occurrences and 23
        // pieces; subtracting 2 gives 21.
        Assert.Equal(21, script.Split("CREATE TABLE [").Length - 2);
        Assert.Contains("CONSTRAINT [COM_COMPONENT_COM_COMPONENT_COM_ID_fk] FOREIGN KEY ([COM_ParentID]) REFERENCES [COM_COMPONENT] ([COM_ID])", script);
        Assert.Contains("FOREIGN KEY ([PCOM_PageID]) REFERENCES [PAG_PAGE] ([PAG_ID]) ON DELETE CASCADE", script);
        // SQL Server refuses a foreign key from a table to itself with an ON DELETE action.
        Assert.Equal(4, Regex.Matches(script, @"FOREIGN KEY \(\[(\w+)_ParentID\]\) REFERENCES \[\w+\] \(\[\1_ID\]\)(,|\r?\n)").Count);
    }

    [Fact]
    public void SqlServerContextDeletesTheLoadedSubPagesOfARemovedPage()
    {
        // No server is needed: Attach marks both pages Unchanged, and with ClientCascade, Remove
        // marks the tracked sub page Deleted at once.
        using var context = new DashboardSqlServerContext(
            new DbContextOptionsBuilder<DashboardSqlServerContext>().UseSqlServer("Server=localhost").Options);
        var subPage = new Entity.Page { PAG_ID = 2 };
        var page = new Entity.Page { PAG_ID = 1, PageSubList = [subPage] };
        context.Attach(page);

        context.Remove(page);

        Assert.Equal(EntityState.Deleted, context.Entry(subPage).State);
    }

    public static TheoryData<string> Contexts => new() { "PostgreSql", "SqlServer" };

    [Theory]
    [MemberData(nameof(Contexts))]
    public void ModelMatchesInitialCreateAndSnapshot(string provider)
    {
        using DashboardContext context = provider == "PostgreSql"
            ? new DashboardPostgreSqlContext(new DbContextOptionsBuilder<DashboardPostgreSqlContext>().UseNpgsql("Host=localhost").Options)
            : new DashboardSqlServerContext(new DbContextOptionsBuilder<DashboardSqlServerContext>().UseSqlServer("Server=localhost").Options);
        var migrations = context.GetService<IMigrationsAssembly>();
        var initializer = context.GetService<IModelRuntimeInitializer>();
        // A snapshot or migration model may still be mutable, so it is finalized and initialized
        // before its relational model is compared.
        IRelationalModel Relational(IModel model) =>
            initializer.Initialize(model is IMutableModel mutable ? mutable.FinalizeModel() : model).GetRelationalModel();

        var model = context.GetService<IDesignTimeModel>().Model.GetRelationalModel();
        // Single requires exactly one migration; CreateMigration builds it for the active
        // provider, so its target model carries that provider's delete rules.
        var initialCreate = migrations.CreateMigration(migrations.Migrations.Values.Single(), context.Database.ProviderName);
        var differ = context.GetService<IMigrationsModelDiffer>();

        Assert.Equal(21, model.Tables.Count());
        // Any model change without a matching migration and snapshot update makes one of these
        // checks fail.
        Assert.False(differ.HasDifferences(Relational(initialCreate.TargetModel), model));
        Assert.False(differ.HasDifferences(Relational(migrations.ModelSnapshot.Model), model));
    }
}
