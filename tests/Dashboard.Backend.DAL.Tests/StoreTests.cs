/*
 * Saves and deletes real rows on the PostgreSQL database that the TestDatabase fixture provides,
 * and checks the results. The constructor migrates before every test; after the first run there is
 * nothing left to apply. Each test writes through one context and reads through a fresh one, so
 * the values checked come from the database, not from the change tracker.
 */
using Dashboard.Backend.DAL.Entity;
using Microsoft.EntityFrameworkCore;

namespace Dashboard.Backend.DAL.Tests;

/// <summary>
/// Job 5 on PostgreSQL: content saved through the context and read back through its navigations,
/// and the delete rules of InitialCreate.
/// </summary>
public class StoreTests : IClassFixture<TestDatabase>
{
    private readonly TestDatabase _database;

    public StoreTests(TestDatabase database)
    {
        _database = database;
        using var context = database.NewContext();
        context.Database.Migrate();
    }

    /// <summary>
    /// Sub pages are linked only through PageSubList; EF fills their PAG_ParentID when saving.
    /// </summary>
    private static Page NewPage(string title, params Page[] subPages) =>
        new() { PAG_Title = title, PAG_CreateDate = DateTime.UtcNow, PageSubList = subPages.ToList() };

    [Fact]
    public void ContentIsReadBackThroughItsNavigations()
    {
        var page = NewPage("Home", NewPage("About"), NewPage("Contact"));
        var component = new Component
        {
            COM_Name = "Slider", COM_CreateDate = DateTime.UtcNow,
            SubComponents = [new Component { COM_Name = "Slide", COM_CreateDate = DateTime.UtcNow }]
        };
        // Adding placed reaches the page, its sub pages, the component, its sub component and the
        // child page component through navigations, so AddRange does not list them.
        var placed = new PageComponent { Page = page, PComponent = component, PCOM_Name = "slider" };
        placed.subPcoms.Add(new PageComponent { Page = page, PComponent = component.SubComponents[0], PCOM_Value = "first" });
        var apiKey = new ApiKey
        {
            API_Name = "reader", API_CreatedAt = DateTime.UtcNow,
            Claims = [new ApiKeyClaim { AKC_PermissionId = 1 }, new ApiKeyClaim { AKC_PermissionId = 3 }]
        };
        using (var context = _database.NewContext())
        {
            // A single SaveChanges inserts in foreign-key order and writes the generated keys
            // back, so page.PAG_ID and apiKey.API_ID are usable afterwards.
            context.AddRange(placed, apiKey, new Menu { MNU_Title = "Main", SubMenus = [new Menu { MNU_Title = "Sub" }] });
            context.SaveChanges();
        }

        using var read = _database.NewContext();
        var home = read.Pages.Include(p => p.PageSubList).Include(p => p.PagePcoms)
            .Single(p => p.PAG_ID == page.PAG_ID);
        // Include gives no order, so titles are sorted before they are compared.
        Assert.Equal(["About", "Contact"], home.PageSubList.Select(p => p.PAG_Title).Order());
        Assert.All(home.PageSubList, p => Assert.Equal(page.PAG_ID, p.PAG_ParentID));

        var child = read.PageComponents.Include(p => p.ParentPcom).ThenInclude(p => p.PComponent)
            .Include(p => p.PComponent).ThenInclude(c => c.ParentComponent)
            .Single(p => p.PCOM_Value == "first");
        Assert.Equal("slider", child.ParentPcom.PCOM_Name);
        Assert.Equal("Slider", child.ParentPcom.PComponent.COM_Name);
        Assert.Equal("Slide", child.PComponent.COM_Name);
        Assert.Equal("Slider", child.PComponent.ParentComponent.COM_Name);
        // Two, because both placed and its child were put on the same page.
        Assert.Equal(2, home.PagePcoms.Count);

        var sub = read.Menus.Include(m => m.MenuSub).Single(m => m.MNU_Title == "Sub");
        Assert.Equal("Main", sub.MenuSub.MNU_Title);

        var key = read.ApiKeys.Include(k => k.Claims).Single(k => k.API_ID == apiKey.API_ID);
        Assert.Equal([1, 3], key.Claims.Select(c => c.AKC_PermissionId).Order());
        // API_Status is 1 although the test never sets it.
        Assert.Equal(1, key.API_Status);
    }

    [Fact]
    public void DeletingAnApiKeyDeletesItsClaimsButAPageWithSubPagesIsKept()
    {
        var apiKey = new ApiKey { API_Name = "old", API_CreatedAt = DateTime.UtcNow, Claims = [new ApiKeyClaim()] };
        var page = NewPage("Parent", NewPage("Child"));
        using (var context = _database.NewContext())
        {
            context.AddRange(apiKey, page);
            context.SaveChanges();
        }

        using (var context = _database.NewContext())
        {
            // The claims are not loaded; the database's cascade deletes them.
            context.ApiKeys.Remove(context.ApiKeys.Single(k => k.API_ID == apiKey.API_ID));
            context.SaveChanges();
            Assert.False(context.ApiKeyClaims.Any(c => c.AKC_ApiKeyId == apiKey.API_ID));

            // The sub page is not loaded, so EF sends the DELETE and the database's restricting
            // key rejects it.
            context.Pages.Remove(context.Pages.Single(p => p.PAG_ID == page.PAG_ID));
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
        }
        using var read = _database.NewContext();
        // A fresh context shows that the failed SaveChanges left the page in place.
        Assert.True(read.Pages.Any(p => p.PAG_ID == page.PAG_ID));
    }
}
