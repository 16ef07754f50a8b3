/*
 * Error codes whose string values equal their own names through nameof, e.g. IoError is "IoError".
 */
namespace SylaLix.Desktop.Core.Constants;

public static class DataResults
{
    public const string IoError = nameof(IoError);
    public const string ApiError = nameof(ApiError);
    public const string ConnectionError = nameof(ConnectionError);
    public const string CheckingLastVersionError = nameof(CheckingLastVersionError);
    public const string UnknownError = nameof(UnknownError);
}
