/*
 * Response envelope with a status, a count and the payload left as raw JSON.
 */
using System.Text.Json;

namespace SylaLix.Shared.Utils.Api;

public class ApiResponse
{
    public int Status { get; set; }
    public int Count { get; set; }
    public JsonElement Data { get; set; }
}
