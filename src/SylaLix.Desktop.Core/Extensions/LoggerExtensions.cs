/*
 * Logs only an exception's message at Trace level, without its stack trace.
 */
using Microsoft.Extensions.Logging;

namespace SylaLix.Desktop.Core.Extensions;

public static class LoggerExtensions
{
    public static void TraceException(this ILogger logger, Exception ex) => logger.LogTrace("Exception: {Message}", ex.Message);
}
