/*
 * Record CRUD contract, adding nothing to ICrudAppService; lists take
 * GasConsumptionRecordGetListInput filters.
 */
using Zalvotia.Ics.GasConsumption.Records.Dtos;

namespace Zalvotia.Ics.GasConsumption.Records;

public interface IGasConsumptionRecordAppService : ICrudAppService<GasConsumptionRecordDto, Guid, GasConsumptionRecordGetListInput, CreateGasConsumptionRecordDto, UpdateGasConsumptionRecordDto>;
