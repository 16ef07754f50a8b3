/*
 * Holds data, a total count and an error string. Data is public, while the count and error can be
 * read only through GetDataOrErrorCode, which returns them through out parameters and returns the
 * error, empty by default.
 */
namespace SylaLix.Shared.Utils.Api;

public class DataResult<T>(T data = null, int dataTotalCount = 0, string dataError = "") where T : class, new()
{
    public T Data { get; private init; } = data;
    private int DataTotalCount { get; init; } = dataTotalCount;
    private string DataError { get; init; } = dataError;

    public string GetDataOrErrorCode(out T data, out int dataTotalCount)
    {
        data = Data;
        dataTotalCount = DataTotalCount;
        return DataError;
    }
}
