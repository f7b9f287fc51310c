/*
 * Empty marker class, usable as TResource for the localizer's Create<TResource>.
 */
namespace Zalvotia.Ics.GasConsumption.Localization;

public class GasConsumptionResource;
