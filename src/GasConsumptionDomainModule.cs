/*
 * An empty ABP module, declaring no dependencies and configuring no services.
 */
namespace Zalvotia.Ics.GasConsumption;

public class GasConsumptionDomainModule : AbpModule;
