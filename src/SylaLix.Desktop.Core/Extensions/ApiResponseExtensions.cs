/*
 * Turns an API response into a typed DataResult by deserializing its Data with System.Text.Json
 * camelCase names.
 */
using SylaLix.Shared.Utils.Api;
using System.Text.Json;

namespace SylaLix.Desktop.Core.Extensions;

public static class ApiResponseExtensions
{
    public static DataResult<T> ToDataResult<T>(this ApiResponse response) where T : class, new()
    {
        // A non-Ok status or a Count of zero or less gives a null value, count 0 and a message
        // naming the status.
        if (response is not { Status: ApiStatus.Ok, Count: > 0 })
            return new DataResult<T>(null, 0, $"Error while retrieving data from the remote server: {response.Status}.");

        var options = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
        };

        var result = JsonSerializer.Deserialize<T>(response.Data, options);

        // An empty message marks success; Count comes straight from the response.
        return new DataResult<T>(result!, response.Count, "");
    }
}
