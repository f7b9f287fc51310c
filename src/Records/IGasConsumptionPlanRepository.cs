/*
 * Plan repository contract keyed by Guid, adding nothing to IRepository.
 */
namespace Zalvotia.Ics.GasConsumption.Records;

public interface IGasConsumptionPlanRepository : IRepository<GasConsumptionPlan, Guid>;
