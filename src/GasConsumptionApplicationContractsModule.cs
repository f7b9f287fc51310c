/*
 * An empty ABP module with no dependencies or service setup of its own.
 */
namespace Zalvotia.Ics.GasConsumption;

public class GasConsumptionApplicationContractsModule : AbpModule;
