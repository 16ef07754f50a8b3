/*
 * Returns the URL of an uploaded asset; it is empty rather than null when unset.
 */
namespace SylaLix.Shared.PublicApi.Asset;

public class AssetUploadResponse
{
    public string AssetUrl { get; init; } = string.Empty;
}
