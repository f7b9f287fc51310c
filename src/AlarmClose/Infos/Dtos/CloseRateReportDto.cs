/*
 * GetRateAsync's result; tests expect Name "Alarm close rate" and Value 100 or 50.
 */
namespace Zalvotia.Ics.AlarmClose.Infos.Dtos;

public class CloseRateReportDto
{
    public string Name { get; set; }
    public double Value { get; set; }
}
