/*
 * Refit GET of the latest firmware, read into a caller-chosen type.
 */
using Refit;

namespace SylaLix.Desktop.Core.Services.Api;

public interface IFirmwareApi
{
    [Get("/firmwares/latest")]
    Task<TResult> GetLatestFirmware<TResult>();
}
