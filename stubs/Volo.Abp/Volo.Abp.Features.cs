// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Features;

public interface IFeatureChecker
{
    Task<bool> IsEnabledAsync(string name);
}

public class FeatureChecker : IFeatureChecker, ITransientDependency
{
    /// <summary>
    /// Always false for any name in this stub.
    /// </summary>
    public Task<bool> IsEnabledAsync(string name) => Task.FromResult(false);
}
