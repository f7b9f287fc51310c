/*
 * Record input; callers supply MonthSum and PlanValue, as the example's second record passes
 * MonthSum 60.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class CreateGasConsumptionRecordDto
{
    public Guid ClientId { get; set; }
    public double Num { get; set; }
    public double Value { get; set; }
    public double MonthSum { get; set; }
    public double PlanValue { get; set; }
    public DateTime RecordTime { get; set; }
}
