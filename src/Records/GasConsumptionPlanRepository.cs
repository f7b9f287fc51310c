/*
 * Plan repository on InMemoryRepository, so plans sit in a singleton list.
 */
namespace Zalvotia.Ics.GasConsumption.Records;

public class GasConsumptionPlanRepository : InMemoryRepository<GasConsumptionPlan>, IGasConsumptionPlanRepository;
