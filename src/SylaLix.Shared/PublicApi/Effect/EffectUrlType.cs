/*
 * Purposes an effect URL can serve, from download link to preview.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public enum EffectUrlType
{
    DownloadUrl,
    DemoAudioUrl,
    LogoUrl,
    PedalImageUrl,
    EffectPreviewUrl
}
