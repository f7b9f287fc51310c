// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Modularity;

public abstract class AbpModule
{
    public ServiceConfigurationContext ServiceConfigurationContext { get; set; }

    /// <summary>
    /// The only hook in this stub; ABP also has pre, post and initialization hooks.
    /// </summary>
    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class => ServiceConfigurationContext.Services.Configure(configureOptions);
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes { get; } = dependedTypes;
}

public class ServiceConfigurationContext(IServiceCollection services)
{
    public IServiceCollection Services { get; } = services;
}
