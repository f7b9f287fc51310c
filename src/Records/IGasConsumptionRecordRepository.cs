/*
 * Record repository contract keyed by Guid, adding nothing to IRepository.
 */
namespace Zalvotia.Ics.GasConsumption.Records;

public interface IGasConsumptionRecordRepository : IRepository<GasConsumptionRecord, Guid>;
