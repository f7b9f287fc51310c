/*
 * Paged client query; the test expects Filter "Kil" to match only the Kiln client.
 */
namespace Zalvotia.Ics.GasConsumption.Infos.Dtos;

public class GasConsumptionClientGetListInput : PagedResultRequestDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Filter { get; set; }
}
