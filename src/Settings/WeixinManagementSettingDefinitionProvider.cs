/*
 * Hooks into ABP's setting definition system, but its Define step registers no settings.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Ics.WeixinManagement.Settings
{
    public class WeixinManagementSettingDefinitionProvider : SettingDefinitionProvider
    {
        public override void Define(ISettingDefinitionContext context)
        {

        }
    }
}
