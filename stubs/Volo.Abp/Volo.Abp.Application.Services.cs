// Stand-in for the Volo.Abp framework.
using Microsoft.Extensions.Localization;
using Volo.Abp.Auditing;
using Volo.Abp.Features;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.Application.Services;

public interface ICrudAppService<TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>
{
    Task<TGetOutputDto> GetAsync(TKey id);
    Task<PagedResultDto<TGetOutputDto>> GetListAsync(TGetListInput input);
    Task<TGetOutputDto> CreateAsync(TCreateInput input);
    Task<TGetOutputDto> UpdateAsync(TKey id, TUpdateInput input);
    Task DeleteAsync(TKey id);
}

public abstract class ApplicationService : IAuditingEnabled, ITransientDependency
{
    public IServiceProvider LazyServiceProvider { get; set; }
    protected Type LocalizationResource { get; set; }
    protected Type ObjectMapperContext { get; set; }
    protected IObjectMapper ObjectMapper => LazyServiceProvider.GetRequiredService<IObjectMapper>();
    protected IFeatureChecker FeatureChecker => LazyServiceProvider.GetRequiredService<IFeatureChecker>();
    protected IStringLocalizer L => LazyServiceProvider.GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResource);
}

public abstract class CrudAppService<TEntity, TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IRepository<TEntity, TKey> repository)
    : ApplicationService, ICrudAppService<TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>
    where TEntity : AggregateRoot<TKey>
    where TGetListInput : PagedResultRequestDto
{
    protected IRepository<TEntity, TKey> Repository { get; } = repository;
    /// <summary>
    /// This stub never checks these policy names, while ABP's CrudAppService checks each one before
    /// the matching operation.
    /// </summary>
    protected virtual string GetPolicyName { get; set; }
    protected virtual string GetListPolicyName { get; set; }
    protected virtual string CreatePolicyName { get; set; }
    protected virtual string UpdatePolicyName { get; set; }
    protected virtual string DeletePolicyName { get; set; }

    public virtual async Task<TGetOutputDto> GetAsync(TKey id) => await MapToGetOutputDtoAsync(await Repository.GetAsync(id));

    public virtual async Task<PagedResultDto<TGetOutputDto>> GetListAsync(TGetListInput input)
    {
        var query = await CreateFilteredQueryAsync(input);
        // Pages in store order, while ABP applies sorting before paging.
        var entities = await Repository.AsyncExecuter.ToListAsync(query.Skip(input.SkipCount).Take(input.MaxResultCount));
        return new PagedResultDto<TGetOutputDto>(await Repository.AsyncExecuter.CountAsync(query), await MapToGetListOutputDtosAsync(entities));
    }

    /// <summary>
    /// ABP also sets the tenant id on multi-tenant entities before inserting; this stub does not.
    /// </summary>
    public virtual async Task<TGetOutputDto> CreateAsync(TCreateInput input) => await MapToGetOutputDtoAsync(await Repository.InsertAsync(ObjectMapper.Map<TCreateInput, TEntity>(input)));

    public virtual async Task<TGetOutputDto> UpdateAsync(TKey id, TUpdateInput input)
    {
        var entity = await Repository.GetAsync(id);
        ObjectMapper.Map(input, entity);
        return await MapToGetOutputDtoAsync(await Repository.UpdateAsync(entity));
    }

    public virtual Task DeleteAsync(TKey id) => Repository.DeleteAsync(id);

    protected virtual Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) => Repository.GetQueryableAsync();

    protected virtual Task<TGetOutputDto> MapToGetOutputDtoAsync(TEntity entity) => Task.FromResult(ObjectMapper.Map<TEntity, TGetOutputDto>(entity));

    protected virtual Task<List<TGetOutputDto>> MapToGetListOutputDtosAsync(List<TEntity> entities) => Task.FromResult(ObjectMapper.Map<List<TEntity>, List<TGetOutputDto>>(entities));
}
