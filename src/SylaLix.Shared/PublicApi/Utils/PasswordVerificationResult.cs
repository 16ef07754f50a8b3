namespace SylaLix.Shared.PublicApi.Utils;

/// <summary>
/// Represents Argon2 password verification result
/// </summary>
public enum PasswordVerificationResult
{
    /// <summary>
    /// Represents fail result
    /// </summary>
    Failed,
    /// <summary>
    /// Represents success result
    /// </summary>
    Success,
    /// <summary>
    /// Represents success result but indicates that rehashing is needed 
    /// </summary>
    SuccessRehashNeeded
}
