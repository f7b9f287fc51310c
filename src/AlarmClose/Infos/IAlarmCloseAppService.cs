/*
 * Closes an alarm record, reads its close details back by the same id, and reports a close rate.
 */
using Zalvotia.Ics.AlarmClose.Infos.Dtos;

namespace Zalvotia.Ics.AlarmClose.Infos;

public interface IAlarmCloseAppService
{
    string Module { get; }
    Task<CloseInfoDto> CloseAsync(Guid id, CloseInfoInputDto input);
    Task<CloseInfoDto> GetAsync(Guid id);
    Task<CloseRateReportDto> GetRateAsync();
}
