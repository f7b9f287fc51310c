/*
 * Stored consumption record that also holds its alarm flag and close details; the tests pass a
 * record's Id to CloseAsync and read IsClosed and CloserName back by that Id.
 */
namespace Zalvotia.Ics.GasConsumption.Records;

public class GasConsumptionRecord : AggregateRoot<Guid>
{
    public Guid ClientId { get; set; }
    public double Num { get; set; }
    public double Value { get; set; }
    public double MonthSum { get; set; }
    public double PlanValue { get; set; }
    public DateTime RecordTime { get; set; }
    public bool IsAlarm { get; set; }
    public bool IsClosed { get; set; }
    public DateTime? CloseTime { get; set; }
    public Guid? CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}
