/*
 * Client CRUD contract; GetAllListAsync takes no input and returns a ListResultDto, which carries
 * no TotalCount.
 */
using Zalvotia.Ics.GasConsumption.Infos.Dtos;

namespace Zalvotia.Ics.GasConsumption.Infos;

public interface IGasConsumptionClientAppService : ICrudAppService<GasConsumptionClientDto, Guid, GasConsumptionClientGetListInput, CreateGasConsumptionClientDto, UpdateGasConsumptionClientDto>
{
    Task<ListResultDto<GasConsumptionClientDto>> GetAllListAsync();
}
