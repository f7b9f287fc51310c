// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Guids;

public static class SimpleGuidGenerator
{
    public static Guid Create() => Guid.NewGuid();
}
