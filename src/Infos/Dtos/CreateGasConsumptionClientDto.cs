/*
 * Client creation input; MessageCenterGroupId is optional and left null for the example's Kiln.
 */
namespace Zalvotia.Ics.GasConsumption.Infos.Dtos;

public class CreateGasConsumptionClientDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
}
