/*
 * An empty ABP module that adds no service configuration of its own.
 */
namespace Zalvotia.Ics.AlarmClose;

public class AlarmCloseApplicationModule : AbpModule;
