/*
 * Record update input, sharing all fields with record creation.
 */
namespace Zalvotia.Ics.GasConsumption.Records.Dtos;

public class UpdateGasConsumptionRecordDto : CreateGasConsumptionRecordDto;
