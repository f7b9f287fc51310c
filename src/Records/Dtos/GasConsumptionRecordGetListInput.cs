/*
 * Paged record query; with OnlyAlarm true, it is expected to return only records whose IsAlarm is
 * set.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class GasConsumptionRecordGetListInput : PagedResultRequestDto
{
    public bool OnlyAlarm { get; set; }
    public Guid? ClientId { get; set; }
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
}
