/*
 * Repository contract for WeChat user records keyed by string id, adding a fetch-or-insert from
 * profile fields and a call binding a record to a tenant and user.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.WeixinManagement.Weixins;

public interface IWeixinUserInfoRepository : IRepository<WeixinUserInfo, string>
{
    Task<WeixinUserInfo> GetOrInsertAsync(string id, string nickName, string headimgurl, int sex);

    Task<WeixinUserInfo> SetUserAsync(string id, Guid? tenantId, Guid userId);
}
