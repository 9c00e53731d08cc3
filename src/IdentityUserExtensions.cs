/*
 * Stores three WeChat profile values on an ABP IdentityUser as extra properties, each written by
 * SetProperty and read by GetProperty<string> under a fixed key; the setters accept null.
 */
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;
using Volo.Abp.Data;
using Volo.Abp.Identity;

namespace Zalvotia.Ics.WeixinManagement;

public static class IdentityUserExtensions
{
    /// <summary>
    /// These strings are the stored property names, so renaming one would stop the getters from
    /// finding values already saved under the old key.
    /// </summary>
    private const string WeixinOpenId = "WeixinOpenId";
    private const string NickName = "NickName";
    private const string AvatarUrl = "AvatarUrl";

    public static void SetWeixinOpenId(this IdentityUser info, [CanBeNull] string weixinOpenId)
    {
        info.SetProperty(WeixinOpenId, weixinOpenId);
    }

    public static string GetWeixinOpenId(this IdentityUser info)
    {
        return info.GetProperty<string>(WeixinOpenId);
    }

    public static void SetNickName(this IdentityUser info, [CanBeNull] string nickName)
    {
        info.SetProperty(NickName, nickName);
    }

    public static string GetNickName(this IdentityUser info)
    {
        return info.GetProperty<string>(NickName);
    }

    public static void SetAvatarUrl(this IdentityUser info, [CanBeNull] string avatarUrl)
    {
        info.SetProperty(AvatarUrl, avatarUrl);
    }

    /// <summary>
    /// Reads the same AvatarUrl key that SetAvatarUrl writes, even though the method name ends in
    /// Id.
    /// </summary>
    public static string GetAvatarUrlId(this IdentityUser info)
    {
        return info.GetProperty<string>(AvatarUrl);
    }
}
