/*
 * Close details passed to CloseAsync, mirroring the close fields of GasConsumptionRecord; the
 * example and tests set only IsClosed and CloserName.
 */
namespace Zalvotia.Ics.AlarmClose.Infos.Dtos;

public class CloseInfoInputDto
{
    public bool IsClosed { get; set; }
    public DateTime? CloseTime { get; set; }
    public Guid? CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}
