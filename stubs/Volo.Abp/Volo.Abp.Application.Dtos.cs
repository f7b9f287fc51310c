// Stand-in for the Volo.Abp framework.
namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items { get; set; } = items;
}

public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items) : ListResultDto<T>(items)
{
    public long TotalCount { get; set; } = totalCount;
}

public class PagedResultRequestDto
{
    public int SkipCount { get; set; }
    /// <summary>
    /// Unlike ABP, this stub enforces no upper limit on this count.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;
}
