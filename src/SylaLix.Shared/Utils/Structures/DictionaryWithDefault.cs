/*
 * A Dictionary whose indexer returns DefaultValue for a missing key instead of throwing, without
 * adding that key.
 */
using System.Collections.Generic;

namespace SylaLix.Shared.Utils.Structures;

public class DictionaryWithDefault<TKey, TValue> : Dictionary<TKey, TValue> where TKey : notnull
{
    public TValue DefaultValue { get; set; }

    public DictionaryWithDefault() { }

    public DictionaryWithDefault(TValue defaultValue) => DefaultValue = defaultValue;

    /// <summary>
    /// Hides the base indexer rather than overriding it, so access through a Dictionary reference
    /// still throws on missing keys.
    /// </summary>
    public new TValue this[TKey key]
    {
        get => TryGetValue(key, out var value) ? value : DefaultValue;
        set => base[key] = value;
    }
}
