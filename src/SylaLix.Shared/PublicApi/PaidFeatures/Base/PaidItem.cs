/*
 * Base for anything with a price; subclasses such as Effect and Subscription override the ItemType
 * default of Other.
 */
using SylaLix.Shared.PublicApi.Base;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures.Base;

public class PaidItem : IdentifiedUnit
{
    public double Price { get; set; }
    public virtual PaidItemType ItemType { get; set; } = PaidItemType.Other;
}
