/*
 * Kinds of visual component an effect can hold, stored in EffectComponent.Type.
 */
namespace SylaLix.Shared.PublicApi.Effect;

public enum ComponentType
{
    Background,
    Image,
    Knob,
    Led,
    Stomper
}
