/*
 * Plan as returned: the creation fields plus the assigned Id.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class GasConsumptionPlanDto : CreateGasConsumptionPlanDto
{
    public Guid Id { get; set; }
}
