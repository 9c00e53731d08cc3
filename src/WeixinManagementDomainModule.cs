/*
 * Declares the domain module, depending on ABP's DDD domain module, this module's shared layer and
 * the Identity domain module, with no setup of its own.
 */
using Volo.Abp.Domain;
using Volo.Abp.Identity;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.WeixinManagement;

[DependsOn(typeof(AbpDddDomainModule), typeof(WeixinManagementDomainSharedModule))]
[DependsOn(typeof(AbpIdentityDomainModule))]
public class WeixinManagementDomainModule : AbpModule
{

}
