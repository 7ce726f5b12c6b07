// Example: the path the back end's code takes. It registers the library's services and the
// PostgreSQL context on postgresDb of src/appsettings.json, migrates, saves a page with its sub
// pages and reads them back.
using Dashboard.Backend.DAL;
using Dashboard.Backend.DAL.Data.Services;
using Dashboard.Backend.DAL.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

if (args.Length == 0)
{
    Console.WriteLine("Usage: dotnet run --project example -- <page title> [<sub page title> ...]");
    return;
}

var configuration = new ConfigurationBuilder()
    .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))
    .Build();
var services = new ServiceCollection();
services.AddDependencyInjections(configuration);
services.AddDbContext<DashboardPostgreSqlContext>(options => options.UseNpgsql(configuration.GetConnectionString("postgresDb")));
using var provider = services.BuildServiceProvider();
using var scope = provider.CreateScope();
var context = scope.ServiceProvider.GetRequiredService<DashboardPostgreSqlContext>();
context.Database.Migrate();

var page = new Page
{
    PAG_Title = args[0],
    PAG_CreateDate = DateTime.UtcNow,
    PageSubList = args.Skip(1).Select(title => new Page { PAG_Title = title, PAG_CreateDate = DateTime.UtcNow }).ToList()
};
context.Pages.Add(page);
context.SaveChanges();
context.ChangeTracker.Clear();

var saved = context.Pages.Include(p => p.PageSubList).Single(p => p.PAG_ID == page.PAG_ID);
Console.WriteLine(saved.PAG_Title);
foreach (var subPage in saved.PageSubList.OrderBy(p => p.PAG_ID))
    Console.WriteLine("  " + subPage.PAG_Title);
