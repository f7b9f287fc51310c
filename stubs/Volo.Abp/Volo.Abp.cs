// Stand-in for the Volo.Abp framework.
using System.Reflection;

namespace Volo.Abp;

public static class AbpApplicationFactory
{
    public static IServiceProvider Create<TStartupModule>() where TStartupModule : AbpModule
    {
        var services = new ServiceCollection().AddLogging().AddLocalization().AddSingleton(typeof(InMemoryStore<>));
        var modules = new List<Type>();
        AddModule(typeof(TStartupModule), modules);
        foreach (var type in modules.Select(m => m.Assembly).Distinct().SelectMany(a => a.GetTypes())
                     .Where(t => !t.IsAbstract && typeof(ITransientDependency).IsAssignableFrom(t)))
        {
            // This stub exposes every interface, while ABP by default exposes only the class
            // itself and name-matched interfaces.
            foreach (var service in type.GetInterfaces().Append(type))
            {
                services.AddTransient(service, provider => SetLazyServiceProvider(ActivatorUtilities.CreateInstance(provider, type), provider));
            }
        }

        var context = new ServiceConfigurationContext(services);
        foreach (var module in modules.Select(m => (AbpModule)Activator.CreateInstance(m)))
        {
            module.ServiceConfigurationContext = context;
            module.ConfigureServices(context);
        }

        // Returns a bare provider, while ABP returns an application that must be initialized.
        return services.BuildServiceProvider();
    }

    private static void AddModule(Type module, List<Type> modules)
    {
        if (!modules.Contains(module))
        {
            module.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes).ToList().ForEach(d => AddModule(d, modules));
            modules.Add(module);
        }
    }

    private static object SetLazyServiceProvider(object instance, IServiceProvider provider)
    {
        instance.GetType().GetProperty("LazyServiceProvider")?.SetValue(instance, provider);
        return instance;
    }
}
