/*
 * Exposes read, list, create, update and delete for gas consumption records through ABP's
 * CrudAppService, which does the mapping, paging and permission checks. This class supplies the
 * permission names and narrows the list query with optional filters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.GasConsumption.Records.Dtos;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Application.Services;
using Volo.Abp;

namespace Zalvotia.Ics.GasConsumption.Records;

/// <summary>
/// 气体浓度数据操作
/// </summary>
public class GasConsumptionRecordAppService 
: 
    CrudAppService<GasConsumptionRecord
    , GasConsumptionRecordDto
    , Guid
    , GasConsumptionRecordGetListInput
    , CreateGasConsumptionRecordDto,UpdateGasConsumptionRecordDto>,
    IGasConsumptionRecordAppService
{

    private readonly IGasConsumptionRecordRepository _repository;

     //使用String类型代替AbpPolicyResource参数。
    protected override string GetPolicyName { get; set; } = "GasConsumption.GasConsumptionRecord";
    /// <summary>
    /// Listing uses the same permission as reading one record, while create, update and delete each
    /// require their own permission.
    /// </summary>
    protected override string GetListPolicyName { get; set; } = "GasConsumption.GasConsumptionRecord";
    protected override string CreatePolicyName { get; set; } = "GasConsumption.GasConsumptionRecord.Create";
    protected override string UpdatePolicyName { get; set; } = "GasConsumption.GasConsumptionRecord.Update";
    protected override string DeletePolicyName { get; set; } = "GasConsumption.GasConsumptionRecord.Delete";

	public GasConsumptionRecordAppService(IGasConsumptionRecordRepository repository):base(repository)
    {
		_repository = repository;
	}

    /// <summary>
    /// Each filter applies only when its input is set, and the filters combine with AND. When
    /// OnlyAlarm is false, all records are included, not only non-alarm ones. The time window is
    /// half-open: with StartTime 08:00 and EndTime 09:00, a record at 08:00 is kept and one at
    /// 09:00 is excluded.
    /// </summary>
    protected override async Task<IQueryable<GasConsumptionRecord>> CreateFilteredQueryAsync(GasConsumptionRecordGetListInput input)
    {
        return (await _repository.WithDetailsAsync())
            .WhereIf(input.OnlyAlarm, x => x.IsAlarm)
            .WhereIf(input.ClientId.HasValue, x => x.ClientId == input.ClientId)
            .WhereIf(input.StartTime.HasValue, x => x.RecordTime >= input.StartTime)
            .WhereIf(input.EndTime.HasValue, x => x.RecordTime < input.EndTime);
    }
}
