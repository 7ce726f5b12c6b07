/*
 * Builds the EF Core model that the PostgreSQL and SQL Server contexts share: one DbSet per table,
 * table names, required columns and the foreign keys between rows. OnModelCreating reads three
 * delete-behaviour properties that each subclass supplies, so the same relationships get
 * provider-specific ON DELETE rules. EF Core builds the model once per context type and caches it
 * by default, so these properties must depend only on the subclass, never on instance state. The
 * table names and constraint names set here have to match the migrations, which the migration
 * tests check.
 */
using Dashboard.Backend.DAL.Entity;
using Microsoft.EntityFrameworkCore;

namespace Dashboard.Backend.DAL.Data.Services;

/// <summary>
/// The model that both providers share: tables, required columns and relationships. Only the delete
/// behaviours differ, and each provider's context gives its own.
/// </summary>
public abstract class DashboardContext : DbContext
{
    /// <summary>
    /// Takes the non-generic options so each subclass can pass its own typed DbContextOptions
    /// through.
    /// </summary>
    protected DashboardContext(DbContextOptions options) : base(options)
    {
    }

    /// <summary>
    /// Twenty-one sets, one per table; the migration tests expect exactly 21 tables, so adding or
    /// removing a set needs a matching migration.
    /// </summary>
    public DbSet<ApiKey> ApiKeys { get; set; }
    public DbSet<ApiKeyClaim> ApiKeyClaims { get; set; }
    public DbSet<Component> Components { get; set; }
    public DbSet<ComponentType> ComponentTypes { get; set; }
    public DbSet<Container> Containers { get; set; }
    public DbSet<Entity.File> Files { get; set; }
    public DbSet<FileType> FileTypes { get; set; }
    public DbSet<Form> Forms { get; set; }
    public DbSet<FormData> FormDatas { get; set; }
    public DbSet<Log> Logs { get; set; }
    public DbSet<Menu> Menus { get; set; }
    public DbSet<OperationClaim> OperationClaims { get; set; }
    public DbSet<Package> Packages { get; set; }
    public DbSet<Page> Pages { get; set; }
    public DbSet<PageComponent> PageComponents { get; set; }
    public DbSet<PageType> PageTypes { get; set; }
    public DbSet<RolePermission> RolePermissions { get; set; }
    public DbSet<Setting> Settings { get; set; }
    public DbSet<User> Users { get; set; }
    public DbSet<UserOperationClaim> UserOperationClaims { get; set; }
    public DbSet<VRSVersion> Versions { get; set; }

    /// <summary>
    /// What deleting an API key or a component does to its claims, sub components and page components.
    /// </summary>
    protected abstract DeleteBehavior ApiKeyAndComponentDelete { get; }

    /// <summary>
    /// What deleting a page does to its page components.
    /// </summary>
    protected abstract DeleteBehavior PageMenuAndPcomDelete { get; }

    /// <summary>
    /// What deleting a page, a menu or a page component does to the sub pages, sub menus and sub page
    /// components under it; by default the same as <see cref="PageMenuAndPcomDelete"/>.
    /// </summary>
    protected virtual DeleteBehavior SelfReferenceDelete => PageMenuAndPcomDelete;

    /// <summary>
    /// Configures only what conventions would not infer: explicit table names, NOT NULL columns and
    /// relationship ends with their delete rules. ApiKey has no ToTable call, and ApiKeyClaim is
    /// not configured here, so their table names come from the DbSet names by convention.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<ApiKey>(b =>
        {
            // IsRequired makes the column NOT NULL, so the database rejects a row that has null
            // here.
            b.Property(e => e.API_Prefix).IsRequired();
            b.Property(e => e.API_KeyHash).IsRequired();
            // On PostgreSQL this is Cascade, so deleting a key also deletes its claims in the
            // database, even when the claims were never loaded.
            b.HasMany(e => e.Claims).WithOne(e => e.ApiKey).HasForeignKey(e => e.AKC_ApiKeyId)
                .OnDelete(ApiKeyAndComponentDelete);
        });
        modelBuilder.Entity<Component>(b =>
        {
            b.ToTable("COM_COMPONENT");
            // The explicit constraint name keeps the name that the migration uses; the SQL Server
            // script test looks for it verbatim.
            b.HasOne(e => e.ParentComponent).WithMany(e => e.SubComponents).HasForeignKey(e => e.COM_ParentID)
                .HasConstraintName("COM_COMPONENT_COM_COMPONENT_COM_ID_fk").OnDelete(ApiKeyAndComponentDelete);
        });
        modelBuilder.Entity<ComponentType>(b =>
        {
            b.ToTable("CMT_COMPONENT_TYPE");
            b.Property(e => e.CMT_Name).IsRequired();
            b.Property(e => e.CMT_Slug).IsRequired();
        });
        modelBuilder.Entity<Container>().ToTable("CON_CONTAINER");
        // FL_Order is left out of the model, so the property is never saved or loaded and lives
        // only in memory.
        modelBuilder.Entity<Entity.File>(b =>
        {
            b.ToTable("FL_FILE");
            // InitialCreate made no FL_Order column.
            b.Ignore(e => e.FL_Order);
        });
        modelBuilder.Entity<FileType>().ToTable("FLT_FILETYPE");
        modelBuilder.Entity<Form>(b =>
        {
            b.ToTable("FRM_FORM");
            b.Property(e => e.FRM_Title).IsRequired();
        });
        modelBuilder.Entity<FormData>(b =>
        {
            b.ToTable("FDT_FORMDATA");
            b.Property(e => e.FDT_Name).IsRequired();
            b.Property(e => e.FDT_Value).IsRequired();
        });
        modelBuilder.Entity<Log>().ToTable("LOG_LOG");
        modelBuilder.Entity<Menu>(b =>
        {
            b.ToTable("MNU_MENU");
            // MenuSub is the parent end of MNU_ParentID and SubMenus is the child list.
            b.HasOne(e => e.MenuSub).WithMany(e => e.SubMenus).HasForeignKey(e => e.MNU_ParentID)
                .OnDelete(SelfReferenceDelete);
        });
        modelBuilder.Entity<OperationClaim>(b =>
        {
            b.ToTable("OC_OPERATIONCLAIMS");
            b.Property(e => e.OC_Name).IsRequired();
        });
        modelBuilder.Entity<Package>(b =>
        {
            b.ToTable("PACK_PACKAGE");
            b.Property(e => e.PACK_Note).IsRequired();
            b.Property(e => e.PACK_Object).IsRequired();
        });
        modelBuilder.Entity<Page>(b =>
        {
            b.ToTable("PAG_PAGE");
            // On PostgreSQL, SelfReferenceDelete is Restrict, so deleting a page that still has
            // sub pages fails with DbUpdateException.
            b.HasOne(e => e.ParentPage).WithMany(e => e.PageSubList).HasForeignKey(e => e.PAG_ParentID)
                .OnDelete(SelfReferenceDelete);
        });
        // Three foreign keys with three rules. For example, on PostgreSQL deleting a component
        // deletes its page components, while deleting a page that still has page components is
        // refused; on SQL Server it is the other way round.
        modelBuilder.Entity<PageComponent>(b =>
        {
            b.ToTable("PCOM_PAGE_COMPONENT");
            b.HasOne(e => e.PComponent).WithMany(e => e.PageComponents).HasForeignKey(e => e.PCOM_ComponentID)
                .OnDelete(ApiKeyAndComponentDelete);
            b.HasOne(e => e.Page).WithMany(e => e.PagePcoms).HasForeignKey(e => e.PCOM_PageID)
                .OnDelete(PageMenuAndPcomDelete);
            // subPcoms holds the children of ParentPcom; on SQL Server, ClientCascade deletes only
            // the children that are loaded.
            b.HasOne(e => e.ParentPcom).WithMany(e => e.subPcoms).HasForeignKey(e => e.PCOM_ParentID)
                .OnDelete(SelfReferenceDelete);
        });
        modelBuilder.Entity<PageType>(b =>
        {
            b.ToTable("PGT_PAGE_TYPE");
            b.Property(e => e.PGT_Name).IsRequired();
            b.Property(e => e.PGT_Slug).IsRequired();
        });
        modelBuilder.Entity<RolePermission>().ToTable("ROLE_ROLEPERMISSION");
        modelBuilder.Entity<Setting>().ToTable("SET_SETTING");
        modelBuilder.Entity<User>(b =>
        {
            b.ToTable("USR_USER");
            b.Property(e => e.USR_PasswordHash).IsRequired();
            b.Property(e => e.USR_PasswordSalt).IsRequired();
        });
        modelBuilder.Entity<UserOperationClaim>().ToTable("UOC_USEROPERATIONCLAIMS");
        modelBuilder.Entity<VRSVersion>(b =>
        {
            b.ToTable("VRS_VERSION");
            b.Property(e => e.VRS_Object).IsRequired();
        });
    }
}
