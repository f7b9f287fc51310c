// Stand-in for the Volo.Abp framework.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.Options;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule;

public class AbpAutoMapperOptions
{
    public List<Assembly> Assemblies { get; } = [];
    public bool Validate { get; set; }

    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies.Add(typeof(TModule).Assembly);
        // Unlike ABP, one request here validates every profile, not only this module's.
        Validate |= validate;
    }
}

public class AutoMapperObjectMapper : IObjectMapper
{
    private readonly IMapper _mapper;

    public AutoMapperObjectMapper(IOptions<AbpAutoMapperOptions> options)
    {
        var configuration = new MapperConfiguration(c => c.AddMaps(options.Value.Assemblies));
        if (options.Value.Validate)
        {
            configuration.AssertConfigurationIsValid();
        }

        _mapper = configuration.CreateMapper();
    }

    public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TDestination>(source);

    public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => _mapper.Map(source, destination);
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    /// <summary>
    /// TContext is ignored here, while ABP registers a mapper for that context.
    /// </summary>
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) => services.AddSingleton<IObjectMapper, AutoMapperObjectMapper>();
}
