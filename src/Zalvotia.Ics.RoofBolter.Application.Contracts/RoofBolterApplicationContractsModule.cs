/*
 * ABP module for these contracts that only declares its dependencies, which ABP loads before it.
 * It configures nothing itself.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.RoofBolter;

[DependsOn(
    typeof(RoofBolterDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
)]
public class RoofBolterApplicationContractsModule : AbpModule
{

}
