// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Domain.Entities;

public abstract class AggregateRoot<TKey>
{
    public TKey Id { get; set; }
}

public class EntityNotFoundException(Type entityType, object id) : Exception($"{entityType.Name} {id} not found");
