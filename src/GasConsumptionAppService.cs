/*
 * Shared base for the module's application services; it sets the localization resource and the
 * object-mapping context that ObjectMapper uses.
 */
using Zalvotia.Ics.GasConsumption.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.GasConsumption;

public abstract class GasConsumptionAppService : ApplicationService
{
    protected GasConsumptionAppService()
    {
        LocalizationResource = typeof(GasConsumptionResource);
        ObjectMapperContext = typeof(GasConsumptionApplicationModule);
    }
}
