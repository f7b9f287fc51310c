// Stand-in for the Volo.Abp framework.
using System.Text.Json;

namespace Volo.Abp.Json;

public interface IJsonSerializer
{
    string Serialize(object obj);
}

public class AbpSystemTextJsonSerializer : IJsonSerializer, ITransientDependency
{
    /// <summary>
    /// Uses default options, not ABP's configured ones.
    /// </summary>
    public string Serialize(object obj) => JsonSerializer.Serialize(obj);
}
