/*
 * Repository contract for clients keyed by Guid, adding nothing to IRepository.
 */
namespace Zalvotia.Ics.GasConsumption.Infos;

public interface IGasConsumptionClientRepository : IRepository<GasConsumptionClient, Guid>;
