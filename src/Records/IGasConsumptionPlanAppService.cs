/*
 * Plan CRUD contract, adding nothing to ICrudAppService; lists are filtered by
 * GasConsumptionPlanGetListInput.
 */
using Zalvotia.Ics.GasConsumption.Records.Dtos;

namespace Zalvotia.Ics.GasConsumption.Records;

public interface IGasConsumptionPlanAppService : ICrudAppService<GasConsumptionPlanDto, Guid, GasConsumptionPlanGetListInput, CreateGasConsumptionPlanDto, UpdateGasConsumptionPlanDto>;
