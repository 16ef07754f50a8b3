/*
 * Prices an order from its items. Price sums each item's SnapshotPrice. ApplyDiscounts rebuilds
 * every item's Discount from a set of promotions, writing through OrderItem.Discount, which caps
 * each value at the item's price.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.PaidFeatures.Base.Enums;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class Order
{
    public List<OrderItem> Items { get; set; } = new List<OrderItem>();
    [JsonIgnore]
    public double Price => Items.Sum(i => i.SnapshotPrice);

    /// <returns>Itself with applied discounts as items, recalculated price</returns>
    public Order ApplyDiscounts(IEnumerable<DiscountAction> actions)
    {
        // Reset first so that repeated calls replace earlier discounts instead of stacking on
        // them.
        foreach (var item in Items)
        {
            item.Discount = 0;
        }

        foreach (var action in actions)
        {
            // check if action expired
            if (action.Validity == PromotionValidity.Limited && action.EndDate < System.DateTime.UtcNow)
                continue;

            // apply overall discount
            var overallDiscount = action.OverallDiscount;
            if (overallDiscount != null)
            {
                var types = overallDiscount.ItemTypes;
                // An empty ItemTypes list means the overall discount covers every item.
                var filteredItems = Items.Where(i => types.Count == 0 || types.Contains(i.Item.ItemType)).ToList();

                foreach (var item in filteredItems)
                {
                    // A percentage is a fraction of the base item price, e.g. Amount 0.2 on a
                    // price of 50 adds 10. Amounts from all actions add up, and the OrderItem
                    // setter caps the total.
                    if (overallDiscount.AmountType == DiscountAmountType.Absolute)
                        item.Discount += overallDiscount.Amount;
                    else
                        item.Discount += item.Item.Price * overallDiscount.Amount;
                }
            }

            foreach (var sd in action.SelectiveDiscounts)
            {
                // A selective discount without a Product applies to every item; otherwise it
                // applies only to items with the same Id.
                var filteredItems = Items.Where(i => sd.Product == null || i.Item.Id == sd.Product.Id).ToList();

                foreach (var item in filteredItems)
                {
                    if (sd.AmountType == DiscountAmountType.Absolute)
                        item.Discount += sd.Amount;
                    else
                        item.Discount += item.Item.Price * sd.Amount;
                }
            }
        }
        return this;
    }
}
