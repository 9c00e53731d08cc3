/*
 * Entity for one WeChat client under a string id, holding its nickname, avatar URL and sex, the
 * tenant and user it is bound to, and when the binding happened.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.WeixinManagement.Weixins;

public class WeixinUserInfo : Entity<string>
{
    /// <summary>
    /// Overridden only to put a 64-character limit on the inherited key; the protected setter means
    /// the id is given through the constructor.
    /// </summary>
    [MaxLength(64)]
    public override string Id
    {
        get => base.Id;
        protected set => base.Id = value;
    }
    
    /// <summary>
    /// 客户端昵称
    /// </summary>
    [MaxLength(64)]
    public string NickName { get; set; }
    
    /// <summary>
    /// 客户端头像地址
    /// </summary>
    [MaxLength(256)]
    public string Headimgurl { get; set; }
    
    /// <summary>
    /// 客户端性别
    /// </summary>
    public int Sex { get; set; }

    /// <summary>
    /// 租户Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 绑定的用户Id，匿名用户可能为空
    /// </summary>
    public Guid UserId { get; set; }
    
    /// <summary>
    /// 绑定时间
    /// </summary>
    public DateTime BindTime { get; set; }
    
    /// <summary>
    /// Parameterless constructor for object materialization; it leaves every field at its default.
    /// </summary>
    protected WeixinUserInfo()
    {
        
    }

    /// <summary>
    /// Copies every argument into its property and passes the id to the base entity.
    /// </summary>
    public WeixinUserInfo(
        string id,
        string nickName, 
        string headimgurl,
        int sex,
        Guid? tenantId,
        Guid userId,
        DateTime bindTime) 
        : base(id)
    {
        NickName = nickName;
        Headimgurl = headimgurl;
        Sex = sex;
        TenantId = tenantId;
        UserId = userId;
        BindTime = bindTime;
    }
}
