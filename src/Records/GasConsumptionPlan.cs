/*
 * Stored plan: a planned Value for one client, dated by PlantTime.
 */
namespace Zalvotia.Ics.GasConsumption.Records;

public class GasConsumptionPlan : AggregateRoot<Guid>
{
    public Guid ClientId { get; set; }
    public DateTime PlantTime { get; set; }
    public double Value { get; set; }
}
