/*
 * Exposes gas-consumption records through the shared alarm-close contract. It reads and updates a
 * record's close fields by id, and it reports the share of closed records. CloseAsync loads a
 * record, overwrites all seven close fields from the input, saves the record and returns the
 * fields through MapToDto. GetAsync returns the same projection without changing anything.
 * GetRateAsync can be turned off by the feature whose name is held in the static FeatureName.
 */
using Zalvotia.Ics.AlarmClose.Infos;
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.GasConsumption.Records;

public class GasConsumptionAlarmCloseAppService : GasConsumptionAppService, IAlarmCloseAppService, ITransientDependency
{
    public static string FeatureName { get; set; }
    private IGasConsumptionRecordRepository Repository => LazyServiceProvider.LazyGetRequiredService<IGasConsumptionRecordRepository>();

    public virtual async Task<CloseInfoDto> CloseAsync(Guid id, CloseInfoInputDto input)
    {
        // ABP's GetAsync throws when no record has this id, so nothing is changed for an unknown
        // id.
        var entity = await Repository.GetAsync(id);

        // Every field is copied as given, nulls included, so input that leaves a field unset
        // clears that field on the record.
        entity.IsClosed = input.IsClosed;
        entity.CloseTime = input.CloseTime;
        entity.CloserId = input.CloserId;
        entity.CloserName = input.CloserName;
        entity.ProblemReason = input.ProblemReason;
        entity.TreatmentMethod = input.TreatmentMethod;
        entity.ProcessingResults = input.ProcessingResults;
        await Repository.UpdateAsync(entity);
        return MapToDto(entity);
    }
    public virtual async Task<CloseInfoDto> GetAsync(Guid id)
    {
        var entity = await Repository.GetAsync(id);
        return MapToDto(entity);
    }
    protected virtual CloseInfoDto MapToDto(GasConsumptionRecord entity)
    {
        CloseInfoDto dto = new CloseInfoDto();
        dto.Id = entity.Id;

        dto.IsClosed = entity.IsClosed;
        dto.CloseTime = entity.CloseTime;
        dto.CloserId = entity.CloserId;
        dto.CloserName = entity.CloserName;
        dto.ProblemReason = entity.ProblemReason;
        dto.TreatmentMethod = entity.TreatmentMethod;
        dto.ProcessingResults = entity.ProcessingResults;
        return dto;
    }
    /// <summary>
    /// 生产关闭率
    /// </summary>
    public virtual async Task<CloseRateReportDto> GetRateAsync()
    {
        // A null or empty FeatureName skips the feature check. Otherwise, a disabled feature makes
        // the method return null instead of a report.
        if (!string.IsNullOrEmpty(FeatureName) && !await FeatureChecker.IsEnabledAsync(FeatureName))
        {
            return null;
        }

        var query = await Repository.GetQueryableAsync();
        var allCount = await Repository.AsyncExecuter.CountAsync(query);


        // Both counts come from the same base query, so they cover the same set of records.
        var closedCount = await Repository.AsyncExecuter.CountAsync(query.Where(_ => _.IsClosed));


        return new CloseRateReportDto() { Name = L["MaterialRecordCloseRate"], Value = GetRate(allCount, closedCount) };

    }
    public string Module { get; } = "GasConsumption";
    private double GetRate(double allCount, double closedCount)
    {
        // With no records the rate is reported as 100 instead of dividing by zero; with 3 closed
        // out of 4, the result is 3 / 4 * 100 = 75.
        if (allCount == 0)
        {
            return 100.00;
        }
        return closedCount / allCount * 100.00;
    }
}
