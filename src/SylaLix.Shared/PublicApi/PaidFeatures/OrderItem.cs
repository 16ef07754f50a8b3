/*
 * One ordered item with its discount. SnapshotPrice is the price minus the discount and is not
 * serialized.
 */
using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class OrderItem
{
    private double _discount;
    public PaidItem Item { get; set; }
    public double Discount
    {
        get => _discount;
        // Reads Item.Price, so Item must be set first. A discount above the price is cut to the
        // price, e.g. 70 on 50 stores 50.
        set
        {
            if (Item.Price - value < 0) value = Item.Price;
            _discount = value;
        }
    }

    [JsonIgnore]
    public double SnapshotPrice => Item.Price - Discount;
}
