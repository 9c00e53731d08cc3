/*
 * Command-line host that starts the Weixin management domain module with its DbContext on SQLite,
 * creates the schema, and runs one repository command taken from the arguments. For bind, the
 * stored profile is also copied onto a new, unsaved IdentityUser through the profile extension
 * methods and then read back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Identity;
using Zalvotia.Ics.WeixinManagement;
using Zalvotia.Ics.WeixinManagement.EntityFrameworkCore;
using Zalvotia.Ics.WeixinManagement.Weixins;

// The host's part: the module's DbContext on SQLite, then one command.
using var app = await AbpApplicationFactory.CreateAsync<WeixinManagementDomainModule>(options =>
    options.Services.AddDbContext<WeixinManagementDbContext>((provider, db) => db.UseSqlite(
        provider.GetRequiredService<IConfiguration>().GetConnectionString(WeixinManagementDbProperties.ConnectionStringName))));
await app.InitializeAsync();
// The DbContext is scoped, so the schema call and the repository come from one scope and share the
// same context.
using var scope = app.ServiceProvider.CreateScope();
scope.ServiceProvider.GetRequiredService<WeixinManagementDbContext>().Database.EnsureCreated();
var repository = scope.ServiceProvider.GetRequiredService<IWeixinUserInfoRepository>();

// bind takes the account id, then a tenant id or "-" for no tenant, then a user id; for example,
// bind o1 - followed by a user GUID stores a null tenant.
var info = args[0] switch
{
    "get" => await repository.GetOrInsertAsync(args[1], args[2], args[3], int.Parse(args[4])),
    "bind" => await repository.SetUserAsync(args[1], args[2] == "-" ? null : Guid.Parse(args[2]), Guid.Parse(args[3])),
    _ => throw new ArgumentException("The commands are get and bind.")
};
Console.WriteLine($"{info.Id} {info.NickName} {info.Headimgurl} sex={info.Sex} tenant={info.TenantId} user={info.UserId} bound={info.BindTime:O}");
if (args[0] == "bind")
{
    var user = new IdentityUser();
    user.SetWeixinOpenId(info.Id);
    user.SetNickName(info.NickName);
    user.SetAvatarUrl(info.Headimgurl);
    Console.WriteLine($"IdentityUser: {user.GetWeixinOpenId()} {user.GetNickName()} {user.GetAvatarUrlId()}");
}
