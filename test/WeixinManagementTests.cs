/*
 * Integration tests that start the domain module on a throwaway SQLite file and check the loaded
 * modules, the table name, the IdentityUser profile extensions, and the repository's insert and
 * bind rules. Reads go through Resolve, whose fresh scope gives a new DbContext, so results come
 * from the database rather than from entities a context already tracks.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain;
using Volo.Abp.Identity;
using Xunit;
using Zalvotia.Ics.WeixinManagement;
using Zalvotia.Ics.WeixinManagement.EntityFrameworkCore;
using Zalvotia.Ics.WeixinManagement.Weixins;

public class WeixinManagementTests
{
    private static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync()
    {
        // A new temp file per start keeps tests from sharing data; it begins empty, and
        // EnsureCreated adds the tables.
        var file = Path.GetTempFileName();
        var app = await AbpApplicationFactory.CreateAsync<WeixinManagementDomainModule>(options =>
            options.Services.AddDbContext<WeixinManagementDbContext>(db => db.UseSqlite($"Data Source={file}")));
        await app.InitializeAsync();
        Resolve<WeixinManagementDbContext>(app).Database.EnsureCreated();
        return app;
    }

    private static T Resolve<T>(IAbpApplication app) => app.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task Module_starts_with_its_dependencies_and_table()
    {
        using var app = await StartAsync();
        var modules = app.Modules.Select(module => module.Type).ToList();
        Assert.Contains(typeof(AbpDddDomainModule), modules);
        Assert.Contains(typeof(WeixinManagementDomainSharedModule), modules);
        Assert.Contains(typeof(AbpIdentityDomainModule), modules);
        // The table name is read from the model, so no query runs; the expected value shows the
        // prefix resolving to Ics.
        Assert.Equal("IcsWeixinUserInfos", Resolve<WeixinManagementDbContext>(app).Model.FindEntityType(typeof(WeixinUserInfo)).GetTableName());
    }

    [Fact]
    public void Extensions_keep_the_profile_on_the_user()
    {
        var user = new IdentityUser();
        Assert.Null(user.GetWeixinOpenId());
        user.SetWeixinOpenId("o1");
        user.SetNickName("Tom");
        user.SetAvatarUrl("a.png");
        Assert.Equal(("o1", "Tom", "a.png"), (user.GetWeixinOpenId(), user.GetNickName(), user.GetAvatarUrlId()));
    }

    [Fact]
    public async Task Get_or_insert_keeps_the_first_profile()
    {
        using var app = await StartAsync();
        await Resolve<IWeixinUserInfoRepository>(app).GetOrInsertAsync("o1", "Tom", "a.png", 1);
        // This call differs in every profile field, yet the first stored values come back and the
        // account is still unbound.
        var info = await Resolve<IWeixinUserInfoRepository>(app).GetOrInsertAsync("o1", "Ann", "b.png", 2);
        Assert.Equal(("Tom", "a.png", 1, null, Guid.Empty), (info.NickName, info.Headimgurl, info.Sex, info.TenantId, info.UserId));
    }

    [Fact]
    public async Task Set_user_binds_a_stored_account_only()
    {
        using var app = await StartAsync();
        var repository = Resolve<IWeixinUserInfoRepository>(app);
        await repository.GetOrInsertAsync("o1", "Tom", "a.png", 1);
        var (tenantId, userId, before) = (Guid.NewGuid(), Guid.NewGuid(), DateTime.Now);
        await repository.SetUserAsync("o1", tenantId, userId);
        // A fresh scope reads the binding back from the database, and the differing profile
        // arguments show the row is not replaced.
        var info = await Resolve<IWeixinUserInfoRepository>(app).GetOrInsertAsync("o1", "Ann", "b.png", 2);
        Assert.Equal((tenantId, userId), (info.TenantId, info.UserId));
        Assert.InRange(info.BindTime, before, DateTime.Now);
        await Assert.ThrowsAsync<InvalidOperationException>(() => repository.SetUserAsync("nobody", null, userId));
        // A single remaining row shows that binding an unknown id threw without inserting
        // anything.
        Assert.Single(Resolve<WeixinManagementDbContext>(app).WeixinUserInfos);
    }
}
