/*
 * Declares the modules this application layer depends on and registers an AutoMapper object mapper
 * under this module's type, loading the profile.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomBill;



[DependsOn(
    typeof(TestRoomBillDomainModule),
    typeof(TestRoomBillApplicationContractsModule),
    typeof(AbpDddApplicationModule),    
    typeof(AbpAutoMapperModule)
    )]
public class TestRoomBillApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Services setting ObjectMapperContext to this module type resolve this mapper.
        context.Services.AddAutoMapperObjectMapper<TestRoomBillApplicationModule>();

        Configure<AbpAutoMapperOptions>(options =>
        {
            // The configurator runs when ABP builds the mapper configuration, adding this module's
            // profile.
            options.Configurators.Add(context =>
            {
                context.MapperConfiguration.AddProfile<TestRoomBillApplicationAutoMapperProfile>();
            });
        });
    }
}
