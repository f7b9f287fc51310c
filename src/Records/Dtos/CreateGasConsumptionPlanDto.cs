/*
 * Input for one plan; the tests create one per client and month, dated by PlantTime.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class CreateGasConsumptionPlanDto
{
    public Guid ClientId { get; set; }
    public DateTime PlantTime { get; set; }
    public double Value { get; set; }
}
