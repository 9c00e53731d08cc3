/*
 * Module with no configuration of its own; the tests expect it to be loaded.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.WeixinManagement;

public class WeixinManagementDomainSharedModule : AbpModule
{

}
