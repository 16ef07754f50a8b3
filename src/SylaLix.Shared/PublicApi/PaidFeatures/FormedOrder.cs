/*
 * Bundles an order with its transactions under one identity.
 */
using System.Collections.Generic;
using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

public class FormedOrder : IdentifiedUnit
{
    public Order Order { get; set; }
    public List<Transaction> Transactions { get; set; }
}
