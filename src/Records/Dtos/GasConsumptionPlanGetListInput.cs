/*
 * Paged plan query; the test's one-day StartTime to EndTime window expects only today's plan.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class GasConsumptionPlanGetListInput : PagedResultRequestDto
{
    public Guid? ClientId { get; set; }
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
}
