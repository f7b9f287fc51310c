// Stand-in for the Volo.Abp framework.
namespace Microsoft.Extensions.Localization;

public static class AbpStringLocalizerFactoryExtensions
{
    public static IStringLocalizer Create<TResource>(this IStringLocalizerFactory factory) => factory.Create(typeof(TResource));
}
