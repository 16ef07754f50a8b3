/*
 * Wraps System.Version for firmware, accepting only strings of three dot-separated numbers, and
 * orders, compares and hashes by the parsed value. The string property checks the pattern and then
 * parses; TryParse does the same but returns false on a mismatch instead of throwing.
 */
using System.Text.RegularExpressions;

namespace SylaLix.Shared.PublicApi.Firmware;

public class FirmwareVersion : IComparable<FirmwareVersion>, IEquatable<FirmwareVersion>
{
    private static readonly Regex RegExp = new Regex("^[-]{0}[0-9]+[.][0-9]+[.][0-9]+$");
    /// <summary>
    /// Starts at 1.0.0, so an instance built without a string reports version 1.0.0.
    /// </summary>
    private Version _version = System.Version.Parse("1.0.0");

    public string Version
    {
        get => _version.ToString();
        // A null or non-matching string throws ArgumentException and keeps the previous value.
        set
        {
            if (!Matches(value))
                throw new ArgumentException("The entered version does not match the pattern. Should be 0.0.0.");
            ParseAndSet(value);
        }
    }
    public FirmwareVersion() { }
    public FirmwareVersion(string? version = null)
    {
        if(version != null)
            Version = version;
    }

    public int CompareTo(FirmwareVersion? other)
    {
        if (ReferenceEquals(this, other)) return 0;
        if (ReferenceEquals(null, other)) return 1;
        return _version.CompareTo(other._version);
    }
    
    public static bool operator ==(FirmwareVersion a, FirmwareVersion b) => Equals(a, b);
    public static bool operator !=(FirmwareVersion a, FirmwareVersion b) => !Equals(a, b);
    /// <summary>
    /// Both operands must be non-null, because these read _version directly.
    /// </summary>
    public static bool operator <(FirmwareVersion a, FirmwareVersion b) => a._version < b._version;
    public static bool operator >(FirmwareVersion a, FirmwareVersion b) => a._version > b._version;

    /// <summary>
    /// Holds when the left side is greater or equal, so 1.2.0 &gt;= 1.1.9 and 1.2.0 &gt;= 1.2.0 are
    /// both true.
    /// </summary>
    public static bool operator >=(FirmwareVersion a, FirmwareVersion b) =>
        a.CompareTo(b) is 1 || a._version == b._version;

    public static bool operator <=(FirmwareVersion a, FirmwareVersion b) =>
        a.CompareTo(b) is -1 || a._version == b._version;

    public static bool TryParse(string? value, out FirmwareVersion? versionObj)
    {
        if (Matches(value))
        {
            versionObj = new FirmwareVersion();
            versionObj.ParseAndSet(value);
            return true;
        }

        versionObj = null;
        return false;
    }

    private static bool Matches(string? value)
    {
        return value != null && RegExp.IsMatch(value);
    }

    private void ParseAndSet(string? value)
    {
        // A digit group above int.MaxValue passes the pattern but makes Version.Parse throw
        // OverflowException.
        _version = System.Version.Parse(value);
    }

    /// <summary>
    /// Equal exactly when CompareTo returns 0, so two separate 1.2.3 instances are equal.
    /// </summary>
    public bool Equals(FirmwareVersion? other)
    {
        if (other == null) return false;
        return CompareTo(other) switch
        {
            1 => false,
            0 => true,
            -1 => false,
            _ => _version == other._version
        };
    }

    public override bool Equals(object? obj)
    {
        if (obj is null) return false;
        return obj is FirmwareVersion version && Equals(version);
    }

    /// <summary>
    /// Hashes the normalised string, so 01.2.3 and 1.2.3, which compare equal, also hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return Version != null ? Version.GetHashCode() : 0;
    }
}
