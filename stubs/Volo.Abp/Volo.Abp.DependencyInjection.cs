// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.DependencyInjection;

public interface ITransientDependency;

public static class AbpLazyServiceProviderExtensions
{
    public static T LazyGetRequiredService<T>(this IServiceProvider provider) => provider.GetRequiredService<T>();
}
