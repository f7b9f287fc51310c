/*
 * What CloseAsync and GetAsync return: the close fields plus the record's Id.
 */
namespace Zalvotia.Ics.AlarmClose.Infos.Dtos;

public class CloseInfoDto : CloseInfoInputDto
{
    public Guid Id { get; set; }
}
