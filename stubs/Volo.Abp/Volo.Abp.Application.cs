// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Application;

public class AbpDddApplicationModule : AbpModule;
