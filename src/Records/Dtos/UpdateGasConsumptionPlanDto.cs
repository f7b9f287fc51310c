/*
 * Plan update input, with the same fields as plan creation.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class UpdateGasConsumptionPlanDto : CreateGasConsumptionPlanDto;
