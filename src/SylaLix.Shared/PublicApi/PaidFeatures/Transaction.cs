using SylaLix.Shared.PublicApi.Base;

namespace SylaLix.Shared.PublicApi.PaidFeatures;

/// <summary>
/// A payment record. The user completes the payment by visiting PaymentLink.
/// </summary>
public class Transaction : IdentifiedUnit
{
    /// <summary>
    /// Describes payment amount
    /// </summary>
    public double Amount { get; set; }
    /// <summary>
    /// Date of transaction creation
    /// </summary>
    public DateTime Date { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// Transaction currency
    /// </summary>
    public string Currency { get; set; } = string.Empty;
    /// <summary>
    /// Link that user have to visit to make transaction
    /// </summary>
    public string PaymentLink { get; set; } = string.Empty;
    /// <summary>
    /// A new transaction starts as awaiting authorisation.
    /// </summary>
    public TransactionStatus Status { get; set; } = TransactionStatus.AwaitingAuthorization;
}

/// <summary>
/// Unknown is -1, so Completed is 0 and is what default(TransactionStatus) gives. Reordering
/// members changes the stored numbers.
/// </summary>
public enum TransactionStatus
{
    Unknown = -1,
    Completed,
    AwaitingAuthorization,
    ChargedBack,
    Failed,
    FreeOfCharge
}
