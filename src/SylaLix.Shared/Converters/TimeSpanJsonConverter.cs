/*
 * Stores a TimeSpan in JSON as a bare integer count of ticks and rebuilds it from that integer.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SylaLix.Shared.Converters;

public class TimeSpanJsonConverter: JsonConverter<TimeSpan>
{
    /// <summary>
    /// Reading a non-numeric token, such as a quoted string, makes GetInt64 throw.
    /// </summary>
    public override TimeSpan Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => TimeSpan.FromTicks(reader.GetInt64());
    public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options) => writer.WriteNumberValue(value.Ticks);
}
