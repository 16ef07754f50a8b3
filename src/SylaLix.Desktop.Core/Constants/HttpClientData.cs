/*
 * Names an HTTP client with its base address, and shares one Refit setting that serializes bodies
 * with Newtonsoft.Json using camelCase property names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Refit;

namespace SylaLix.Desktop.Core.Constants;

public class HttpClientData
{
    public string HttpClientName { get; set; }
    public string BaseAddress { get; set; }

    public static RefitSettings RefitSettings = new RefitSettings
    {
        ContentSerializer = new NewtonsoftJsonContentSerializer(new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        }),
    };
}
