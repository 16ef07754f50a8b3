/*
 * Pairs a paid item with an expiry time; the unserialized Available flag is true when Perpetual is
 * set or the current UTC time is before Validity.
 */
using System;
using System.Text.Json.Serialization;
using SylaLix.Shared.PublicApi.PaidFeatures.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class AvailableItem
{
    public PaidItem Item { get; set; }
    public DateTime Validity { get; set; }
    public bool Perpetual { get; set; } = false;

    [JsonIgnore]
    public bool Available => Perpetual || DateTime.UtcNow < Validity;
}
