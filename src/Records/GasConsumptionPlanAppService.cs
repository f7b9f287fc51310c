/*
 * CRUD service for monthly gas consumption plans, built on ABP's CrudAppService with a permission
 * name for each operation. List queries load details and narrow results by client and by a
 * half-open PlantTime range. GetByDateAsync finds a client's plan within the calendar month of a
 * given date and returns a zero-valued plan when there is none.
 */
using Microsoft.AspNetCore.Authorization;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.GasConsumption.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.GasConsumption.Records;

public class GasConsumptionPlanAppService : CrudAppService<GasConsumptionPlan, GasConsumptionPlanDto, Guid, GasConsumptionPlanGetListInput, CreateGasConsumptionPlanDto, UpdateGasConsumptionPlanDto>, IGasConsumptionPlanAppService
{
    private readonly IGasConsumptionPlanRepository _repository;
    /// <summary>
    /// Get and list share one policy, while create, update and delete each require their own child
    /// permission.
    /// </summary>
    protected override string GetPolicyName { get; set; } = "GasConsumption.GasConsumptionPlan";
    protected override string GetListPolicyName { get; set; } = "GasConsumption.GasConsumptionPlan";
    protected override string CreatePolicyName { get; set; } = "GasConsumption.GasConsumptionPlan.Create";
    protected override string UpdatePolicyName { get; set; } = "GasConsumption.GasConsumptionPlan.Update";
    protected override string DeletePolicyName { get; set; } = "GasConsumption.GasConsumptionPlan.Delete";
    public GasConsumptionPlanAppService(IGasConsumptionPlanRepository repository)
        : base(repository)
    {
        _repository = repository;
    }
    protected override async Task<IQueryable<GasConsumptionPlan>> CreateFilteredQueryAsync(GasConsumptionPlanGetListInput input)
    {
        // Each filter applies only when its input is set. The range excludes EndTime itself, so
        // StartTime 1 March and EndTime 1 April cover exactly March.
        return (await Repository.WithDetailsAsync()).WhereIf(input.ClientId != null, x => x.ClientId == input.ClientId).WhereIf(input.StartTime != null, x => x.PlantTime >= input.StartTime).WhereIf(input.EndTime != null, x => x.PlantTime < input.EndTime);
    }
    /// <summary>
    /// 根据月份，获取当前月计划
    /// </summary>
    protected virtual async Task<GasConsumptionPlanDto?> GetByDateAsync(Guid clientId, DateTime date)
    {
        // For 15 March, startTime is 1 March 00:00 and endTime is 1 April 00:00, so the check
        // below matches any time in March.
        var startTime = new DateTime(date.Year, date.Month, 1);
        var endTime = startTime.AddMonths(1);
        // There is no ordering, so if several plans fall in the month, it is not defined which one
        // is returned.
        var result = await _repository.FirstOrDefaultAsync(_ =>
        _.ClientId == clientId &&
        _.PlantTime >= startTime &&
        _.PlantTime <
        endTime);
        if (result == null)
        {
            // When no plan exists, the method returns a DTO carrying the client id and Value 0
            // instead of null.
            return new GasConsumptionPlanDto() { ClientId = clientId, Value = 0 };
        }
        return ObjectMapper.Map<GasConsumptionPlan, GasConsumptionPlanDto>(result);
    }
}
