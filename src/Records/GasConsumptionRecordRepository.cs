/*
 * Record repository on InMemoryRepository and its singleton store per type.
 */
namespace Zalvotia.Ics.GasConsumption.Records;

public class GasConsumptionRecordRepository : InMemoryRepository<GasConsumptionRecord>, IGasConsumptionRecordRepository;
