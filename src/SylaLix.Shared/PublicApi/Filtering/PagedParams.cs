/*
 * Paging input: page 1 with 10 items by default, and the size is capped at 150, so 500 becomes
 * 150.
 */
namespace SylaLix.Shared.PublicApi.Filtering;

public class PagedParams
{
    private const int MaxPageSize = 150;
    public int PageNumber { get; set; } = 1;

    private int _pageSize = 10;

    public int PageSize
    {
        get => _pageSize;
        set => _pageSize = value > MaxPageSize ? MaxPageSize : value;
    }
}
