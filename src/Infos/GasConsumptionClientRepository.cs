/*
 * Client repository on InMemoryRepository, whose store is one singleton list per entity type.
 */
namespace Zalvotia.Ics.GasConsumption.Infos;

public class GasConsumptionClientRepository : InMemoryRepository<GasConsumptionClient>, IGasConsumptionClientRepository;
