/*
 * Tests the helpers that the library exposes besides its contexts, with no database: the
 * dependency-injection extension, enum descriptions, the JSON-backed property models, copying a
 * Container to its DTO and back, and LanguageList. Each test builds the object directly and checks
 * its fields.
 */
using Dashboard.Backend.DAL.DTO;
using Dashboard.Backend.DAL.DTO.Container;
using Dashboard.Backend.DAL.DTO.Page;
using Dashboard.Backend.DAL.Entity;
using Dashboard.Backend.DAL.Enums;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using static Dashboard.Backend.DAL.Enums.Enums;

namespace Dashboard.Backend.DAL.Tests;

/// <summary>
/// Jobs 6 to 10: what the back end's code calls besides the contexts.
/// </summary>
public class CallerTests
{
    [Fact]
    public void AddDependencyInjectionsRegistersOnlyTheHttpContextAccessor()
    {
        var services = new ServiceCollection();
        // An empty configuration is enough; the extension adds exactly one descriptor, and no
        // context is among them, so Program.cs registers the context itself.
        services.AddDependencyInjections(new ConfigurationBuilder().Build());

        Assert.Single(services);
        Assert.NotNull(services.BuildServiceProvider().GetService<IHttpContextAccessor>());
    }

    [Fact]
    public void GetDescriptionGivesTheDescriptionElseTheNameElseTheNumber()
    {
        // Three fallbacks: the first member has a description that differs from its name, the
        // second gives its own name, and the undefined value 19 gives its number as text.
        Assert.Equal("Sayfa Onayı", LogType.SayfaOnayi.GetDescription());
        Assert.Equal("Json", ComponentTypeKind.Json.GetDescription());
        Assert.Equal("19", ((LogType)19).GetDescription());
    }

    [Fact]
    public void PropertyModelReadsEveryFieldAndKeepsItsDefaultsForNull()
    {
        // Numeric-looking values such as "120" and "3" are JSON strings and stay strings; the
        // tuple compares all eight fields in one assertion.
        var model = new PropertyModel("""
            {"required":true,"maxlength":"120","filetypes":"jpg,png","imageSize":"800x600","items":"a;b",
             "description":"Hero","image":"hero.png","pagetype":"3"}
            """);
        Assert.Equal((true, "120", "jpg,png", "800x600", "a;b", "Hero", "hero.png", "3"),
            (model.required, model.maxlength, model.filetypes, model.imageSize, model.items, model.description, model.image, model.pagetype));

        // Both the JSON literal "null" and a C# null leave the defaults: required false and
        // description null.
        foreach (var properties in new[] { "null", null })
        {
            var empty = new PropertyModel(properties);
            Assert.False(empty.required);
            Assert.Null(empty.description);
        }
    }

    [Fact]
    public void PcomPropertiesModelReadsItsFieldsAndStaysEmptyForNullOrEmpty()
    {
        // folderId comes from a JSON number, so 12 arrives as a number and not as text.
        var model = new PcomPropertiesModel("""{"headingLevel":"h2","folderId":12}""");
        Assert.Equal(("h2", 12), (model.headingLevel, model.folderId));

        // Both null and the empty string leave the fields null instead of throwing.
        foreach (var properties in new[] { null, "" })
        {
            var empty = new PcomPropertiesModel(properties);
            Assert.Null(empty.headingLevel);
            Assert.Null(empty.folderId);
        }
    }

    [Fact]
    public void ContainerCopiedToItsDtoAndBackKeepsEveryColumn()
    {
        var container = new Container
        {
            CON_ID = 4, CON_PageID = 7, CON_CreateDate = new DateTime(2026, 8, 25, 6, 55, 23, DateTimeKind.Utc),
            CON_Order = 2, CON_Name = "Header", CON_Slug = "header", CON_Status = 1, CON_ParentID = 3, CON_CSS = "wide"
        };

        // Round trip through both constructors; strict equivalence compares every public member,
        // so a column dropped by either copy makes the test fail.
        var copy = new Container(new ContainerDto(container));

        Assert.Equivalent(container, copy, strict: true);
    }

    [Fact]
    public void LanguageListHoldsTrThenEnForThePage()
    {
        var list = new LanguageList(7);

        Assert.Equal(["TR", "EN"], list.languages.Select(l => l.lang));
        Assert.All(list.languages, l => Assert.Equal((7, null), (l.pageid, l.url)));
    }
}
