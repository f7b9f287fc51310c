/*
 * Record as returned, with its Id and whether it raised an alarm.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class GasConsumptionRecordDto : CreateGasConsumptionRecordDto
{
    public Guid Id { get; set; }
    public bool IsAlarm { get; set; }
}
