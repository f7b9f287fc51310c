/*
 * Returned client; tests expect PlanValue and MonthSum to cover the current month only.
 */
namespace Zalvotia.Ics.GasConsumption.Infos.Dtos;

public class GasConsumptionClientDto : CreateGasConsumptionClientDto
{
    public Guid Id { get; set; }
    public double CurrentNum { get; set; }
    public double MonthSum { get; set; }
    public double PlanValue { get; set; }
}
