/*
 * Stored client aggregate; month totals exist only on its DTO, and IMultiTenant adds a nullable
 * TenantId.
 */
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.GasConsumption.Infos;

public class GasConsumptionClient : AggregateRoot<Guid>, IMultiTenant
{
    public string Code { get; set; }
    public string Name { get; set; }
    public double CurrentNum { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public Guid? TenantId { get; set; }
}
