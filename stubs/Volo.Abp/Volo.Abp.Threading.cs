// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Threading;

public class AsyncQueryableExecuter
{
    public Task<int> CountAsync<T>(IQueryable<T> queryable) => Task.FromResult(queryable.Count());

    public Task<double> SumAsync(IQueryable<double> queryable) => Task.FromResult(queryable.Sum());

    public Task<List<T>> ToListAsync<T>(IQueryable<T> queryable) => Task.FromResult(queryable.ToList());
}
