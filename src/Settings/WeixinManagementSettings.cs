/*
 * Holds this module's settings group name as a single string constant.
 */
namespace Zalvotia.Ics.WeixinManagement.Settings
{
    public static class WeixinManagementSettings
    {
        public const string GroupName = "WeixinManagement";
    }
}
