/*
 * Stores Weixin account profiles in the module's DbContext, keyed by account id. An account is
 * first inserted unbound and later bound to a tenant and user, and each method saves its own
 * change at once.
 */
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.WeixinManagement.Weixins;

namespace Zalvotia.Ics.WeixinManagement.EntityFrameworkCore;

public class EfCoreWeixinUserInfoRepository : IWeixinUserInfoRepository, ITransientDependency
{
    private readonly WeixinManagementDbContext _dbContext;

    public EfCoreWeixinUserInfoRepository(WeixinManagementDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<WeixinUserInfo> GetOrInsertAsync(string id, string nickName, string headimgurl, int sex)
    {
        var info = await _dbContext.WeixinUserInfos.FindAsync(id);
        // An existing row is returned as stored, so the profile passed in on later calls is
        // ignored.
        if (info == null)
        {
            // A new account starts unbound, with no tenant, an empty user id, and the insert time
            // as its BindTime.
            info = new WeixinUserInfo(id, nickName, headimgurl, sex, null, Guid.Empty, DateTime.Now);
            _dbContext.WeixinUserInfos.Add(info);
            await _dbContext.SaveChangesAsync();
        }

        return info;
    }

    public async Task<WeixinUserInfo> SetUserAsync(string id, Guid? tenantId, Guid userId)
    {
        var info = await _dbContext.WeixinUserInfos.FindAsync(id)
                   ?? throw new InvalidOperationException($"No Weixin account has the id {id}.");
        info.TenantId = tenantId;
        info.UserId = userId;
        info.BindTime = DateTime.Now;
        await _dbContext.SaveChangesAsync();
        return info;
    }
}
