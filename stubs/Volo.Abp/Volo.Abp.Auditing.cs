// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Auditing;

public interface IAuditingEnabled;
