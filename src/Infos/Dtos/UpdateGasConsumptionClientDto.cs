/*
 * Update input, identical in fields to the creation input it derives from.
 */
namespace Zalvotia.Ics.GasConsumption.Infos.Dtos;

public class UpdateGasConsumptionClientDto : CreateGasConsumptionClientDto;
