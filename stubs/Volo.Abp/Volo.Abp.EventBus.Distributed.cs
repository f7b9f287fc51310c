// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.EventBus.Distributed;

public interface IDistributedEventHandler<in TEvent>
{
    Task HandleEventAsync(TEvent eventData);
}

public interface IDistributedEventBus
{
    Task PublishAsync<TEvent>(TEvent eventData) where TEvent : class;
}

public class LocalDistributedEventBus(IServiceProvider serviceProvider) : IDistributedEventBus, ITransientDependency
{
    public async Task PublishAsync<TEvent>(TEvent eventData) where TEvent : class
    {
        foreach (var handler in serviceProvider.GetServices<IDistributedEventHandler<TEvent>>())
        {
            // Runs at once, while ABP waits for the unit of work.
            await handler.HandleEventAsync(eventData);
        }
    }
}
