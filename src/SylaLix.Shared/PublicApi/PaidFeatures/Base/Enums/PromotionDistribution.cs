/*
 * Numbered from 1, so Overall is 1 and Selective is 2; 0 names no member.
 */
namespace SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

public enum PromotionDistribution
{
    Overall = 1,
    Selective
}
