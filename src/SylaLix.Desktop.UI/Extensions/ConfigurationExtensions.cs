using Microsoft.Extensions.Configuration;
using System.Reflection;

namespace SylaLix.Desktop.UI.Extensions;

public static class ConfigurationExtensions
{
    private const string RootNamespace = "SylaLix.Desktop.UI";

    public static IConfigurationBuilder AddEmbeddedJsonFile(this IConfigurationBuilder builder, string resourcePath)
    {
        var executingAssembly = Assembly.GetExecutingAssembly();
        // The resource name is the root namespace joined to the path with a dot. For example,
        // "appsettings.json" becomes "SylaLix.Desktop.UI.appsettings.json".
        var stream = executingAssembly.GetManifestResourceStream($"{RootNamespace}.{resourcePath}");

        // A missing resource adds nothing and raises no error.
        if (stream is not null)
        {
            builder.AddJsonStream(stream);
        }

        // Return the builder for method chaining
        return builder;
    }
}
