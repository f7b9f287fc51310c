/*
 * Registers the module with ABP and declares its module dependencies, including alarm-close. It
 * also sets up AutoMapper, with this assembly's profiles, as the object mapper.
 */
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.AlarmClose;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.GasConsumption;

[DependsOn(
    typeof(GasConsumptionDomainModule),
    typeof(GasConsumptionApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule)
    )]
[DependsOn(typeof(AlarmCloseApplicationModule))]
public class GasConsumptionApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<GasConsumptionApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // validate: true checks every profile map, so any destination member that is neither
            // mapped nor ignored fails configuration validation.
            options.AddMaps<GasConsumptionApplicationModule>(validate: true);
        });
    }
}
