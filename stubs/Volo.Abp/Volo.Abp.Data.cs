// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Data;

public interface IDataFilter
{
    IDisposable Disable<TFilter>();
}

public class DataFilter : IDataFilter, IDisposable, ITransientDependency
{
    /// <summary>
    /// Disables no filter in this stub, unlike ABP's IDataFilter.
    /// </summary>
    public IDisposable Disable<TFilter>() => this;

    public void Dispose()
    {
    }
}
