/*
 * Exposes create, read, update and delete operations for gas consumption clients, each guarded by
 * its permission name, plus an unpaged list of every client. List queries can be narrowed by code,
 * by name or by a free filter that matches either one. Each single client read also gets the
 * current month's plan value and the sum of the month's record values, loaded through repositories
 * resolved on demand.
 */
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.GasConsumption.Infos.Dtos;
using Zalvotia.Ics.GasConsumption.Records;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Zalvotia.Ics.GasConsumption.Infos;

public class GasConsumptionClientAppService : CrudAppService<GasConsumptionClient, GasConsumptionClientDto, Guid, GasConsumptionClientGetListInput, CreateGasConsumptionClientDto, UpdateGasConsumptionClientDto>, IGasConsumptionClientAppService
{
    /// <summary>
    /// Reading one client and reading the list share the base permission, while writes need their
    /// own Create, Update or Delete permission.
    /// </summary>
    protected override string GetPolicyName { get; set; } = "GasConsumption.GasConsumptionClient";
    protected override string GetListPolicyName { get; set; } = "GasConsumption.GasConsumptionClient";
    protected override string CreatePolicyName { get; set; } = "GasConsumption.GasConsumptionClient.Create";
    protected override string UpdatePolicyName { get; set; } = "GasConsumption.GasConsumptionClient.Update";
    protected override string DeletePolicyName { get; set; } = "GasConsumption.GasConsumptionClient.Delete";

    public GasConsumptionClientAppService(IGasConsumptionClientRepository repository)
        : base(repository)
    {
    
    }

    protected override async Task<IQueryable<GasConsumptionClient>> CreateFilteredQueryAsync(GasConsumptionClientGetListInput input)
    {
            // The filters are combined with AND: Code "A1" plus Filter "North" keeps clients whose
            // code contains "A1" and whose code or name contains "North". Blank inputs add no
            // condition.
            return (await base.CreateFilteredQueryAsync(input))
                .WhereIf(!input.Code.IsNullOrWhiteSpace(), x => x.Code.Contains(input.Code))
                .WhereIf(!input.Name.IsNullOrWhiteSpace(), x => x.Name.Contains(input.Name))
            .WhereIf(!input.Filter.IsNullOrWhiteSpace(), x => x.Code.Contains(input.Filter)
                || x.Name.Contains(input.Filter));
    }
    
    /// <summary>
    /// Returns all clients with no paging, sorting or filtering.
    /// </summary>
    public virtual async Task<ListResultDto<GasConsumptionClientDto>> GetAllListAsync()
    {
        var list = await Repository.GetListAsync();
        return new ListResultDto<GasConsumptionClientDto>(await MapToGetListOutputDtosAsync(list));
    }
    
    /// <summary>
    /// Both repositories are fetched from the lazy provider on each access instead of being
    /// injected through the constructor.
    /// </summary>
    private IGasConsumptionPlanRepository PlanRepository => LazyServiceProvider.GetRequiredService<IGasConsumptionPlanRepository>();
    private IGasConsumptionRecordRepository RecordRepository => LazyServiceProvider.GetRequiredService<IGasConsumptionRecordRepository>();

    protected override async Task<GasConsumptionClientDto> MapToGetOutputDtoAsync(GasConsumptionClient entity)
    {
        var dto = ObjectMapper.Map<GasConsumptionClient, GasConsumptionClientDto>(entity);

        var clientId = entity.Id;

        /// 获取本月
        var startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // For any day in March, the window runs from March 1 up to but not including April 1.
        var endTime = startTime.AddMonths(1);
        
        // If no plan falls in the month, PlanValue keeps the value it got from mapping. If several
        // plans match, only the first one found is used.
        var plan = await PlanRepository.FirstOrDefaultAsync(_ => _.ClientId == clientId && _.PlantTime >= startTime && _.PlantTime < endTime);
        if (plan != null)
        {
            dto.PlanValue = plan.Value;
        }

        // Only the Value column is selected, so the database sums the month's records for this
        // client.
        var query = (await RecordRepository.GetQueryableAsync())
            .Where(_ => _.ClientId == clientId && _.RecordTime >= startTime && _.RecordTime < endTime)
            .Select(_ => _.Value);
        dto.MonthSum = await RecordRepository.AsyncExecuter.SumAsync(query);
        
      
        return dto;
    }
}
