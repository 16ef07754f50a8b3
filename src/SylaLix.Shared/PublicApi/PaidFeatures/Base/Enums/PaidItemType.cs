/*
 * What kind of thing a paid item is; Other is the base default.
 */
namespace SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

public enum PaidItemType
{
    Other,
    Effect,
    Subscription
}
