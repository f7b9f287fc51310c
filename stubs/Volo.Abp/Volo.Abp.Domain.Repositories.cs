// Stand-in for the Volo.Abp framework.
using System.Linq.Expressions;
using Volo.Abp.Domain.Entities.Events;
using Volo.Abp.EventBus;
using Volo.Abp.Guids;
using Volo.Abp.Threading;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey> where TEntity : AggregateRoot<TKey>
{
    AsyncQueryableExecuter AsyncExecuter { get; }
    Task<TEntity> GetAsync(TKey id);
    Task<TEntity> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate);
    Task<List<TEntity>> GetListAsync();
    Task<IQueryable<TEntity>> GetQueryableAsync();
    Task<IQueryable<TEntity>> WithDetailsAsync();
    Task<TEntity> InsertAsync(TEntity entity);
    Task<TEntity> UpdateAsync(TEntity entity);
    Task DeleteAsync(TKey id);
}

public class InMemoryStore<TEntity> : List<TEntity>;

public abstract class InMemoryRepository<TEntity> : IRepository<TEntity, Guid>, ITransientDependency
    where TEntity : AggregateRoot<Guid>
{
    public IServiceProvider LazyServiceProvider { get; set; }
    public AsyncQueryableExecuter AsyncExecuter { get; } = new();
    private InMemoryStore<TEntity> Store => LazyServiceProvider.GetRequiredService<InMemoryStore<TEntity>>();

    public async Task<TEntity> GetAsync(Guid id) => await FirstOrDefaultAsync(e => e.Id == id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

    public Task<TEntity> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate) => Task.FromResult(Store.AsQueryable().FirstOrDefault(predicate));

    public Task<List<TEntity>> GetListAsync() => Task.FromResult(Store.ToList());

    public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult(Store.AsQueryable());

    public Task<IQueryable<TEntity>> WithDetailsAsync() => GetQueryableAsync();

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        // Always replaces the Id with a new Guid, while ABP keeps an Id that is already set.
        entity.Id = SimpleGuidGenerator.Create();
        Store.Add(entity);
        return await UpdateAsync(entity);
    }

    public async Task<TEntity> UpdateAsync(TEntity entity)
    {
        // Handlers run at once inside the call, while ABP publishes entity change events when the
        // unit of work completes.
        foreach (var handler in LazyServiceProvider.GetServices<ILocalEventHandler<EntityChangedEventData<TEntity>>>())
        {
            await handler.HandleEventAsync(new EntityChangedEventData<TEntity>(entity));
        }

        return entity;
    }

    public async Task DeleteAsync(Guid id)
    {
        var entity = await GetAsync(id);
        Store.Remove(entity);
        await UpdateAsync(entity);
    }
}
