/*
 * Declares the AutoMapper maps between the module's entities and DTOs. Entity-to-DTO maps serve
 * reads, and create/update DTO-to-entity maps serve writes.
 */
using Zalvotia.Ics.GasConsumption.Infos;
using Zalvotia.Ics.GasConsumption.Infos.Dtos;
using Zalvotia.Ics.GasConsumption.Records;
using Zalvotia.Ics.GasConsumption.Records.Dtos;
using AutoMapper;

namespace Zalvotia.Ics.GasConsumption;

public class GasConsumptionApplicationAutoMapperProfile : Profile
{
    public GasConsumptionApplicationAutoMapperProfile()
    {
        // MonthSum and PlanValue are ignored, so configuration validation does not fail on them.
        // This map never fills them, and they keep their default values unless something else sets
        // them.
        CreateMap<GasConsumptionClient, GasConsumptionClientDto>().ForMember(_ => _.MonthSum, opts => opts.Ignore()).ForMember(_ => _.PlanValue, opts => opts.Ignore());
        // MemberList.None turns off unmapped-member checks for input maps, so entity members that
        // the DTO lacks do not fail validation.
        CreateMap<CreateGasConsumptionClientDto, GasConsumptionClient>(MemberList.None);
        CreateMap<UpdateGasConsumptionClientDto, GasConsumptionClient>(MemberList.None);
        CreateMap<GasConsumptionPlan, GasConsumptionPlanDto>();
        CreateMap<CreateGasConsumptionPlanDto, GasConsumptionPlan>(MemberList.None);
        CreateMap<UpdateGasConsumptionPlanDto, GasConsumptionPlan>(MemberList.None);
        CreateMap<GasConsumptionRecord, GasConsumptionRecordDto>();
        CreateMap<CreateGasConsumptionRecordDto, GasConsumptionRecord>(MemberList.None);
        CreateMap<UpdateGasConsumptionRecordDto, GasConsumptionRecord>(MemberList.None);
    }
}
