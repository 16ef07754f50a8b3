namespace SylaLix.Shared.PublicApi.Utils;

/// <summary>
/// Performance parameters for hashing a password
/// <para>
/// The slowness of the hashing function stands between the attacker and the original password.
/// <see cref="Interactive"/>: Best for most cases, provides strong security against brute force and GPU attacks
/// <see cref="Moderate"/>: Provides stronger security, but takes a longer time to compute
/// <see cref="Sensitive"/>: Best for cryptographic keys protection, takes a while to compute
/// </para>
/// </summary>
public enum Argon2HashStrength
{
    /// <summary>
    /// Members are ordered by increasing cost. Interactive is 0 and the default.
    /// </summary>
    Interactive,
    Moderate,
    Sensitive
}
