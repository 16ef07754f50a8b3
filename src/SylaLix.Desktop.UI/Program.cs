/*
 * Starts the desktop app. It reads configuration, builds the dependency container into the static
 * App.Services, and then hands control to Avalonia with the classic desktop lifetime. The
 * configuration sections named HttpClientData and AppSettings are bound to those classes.
 * AppSettings is registered as a singleton. HttpClientData names and addresses the HttpClient
 * behind the Refit client for IFirmwareApi. The app's own services are registered as singletons,
 * so every consumer shares one instance of each.
 */
using System;
using Avalonia;
using Avalonia.ReactiveUI;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Refit;
using SylaLix.Desktop.Core.Constants;
using SylaLix.Desktop.Core.Services.Api;
using SylaLix.Desktop.Core.Services.Firmware;
using SylaLix.Desktop.Core.Services.Utils.Download;
using SylaLix.Desktop.Core.Services.Utils.Files;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;
using SylaLix.Desktop.UI.Extensions;
using SylaLix.Desktop.UI.Views.Main.Pages.Main;

namespace SylaLix.Desktop.UI;

public static class Program
{
    /// <summary>
    /// Settings come from the embedded appsettings.json; arguments such as
    /// --AppSettings:UnixIp=127.0.0.1 override them.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
        var configuration = new ConfigurationBuilder()
            .AddEmbeddedJsonFile("appsettings.json")
            .AddCommandLine(args)
            .Build();
        // This must be assigned before Avalonia starts, because ViewModelLocator resolves
        // MainPageViewModel from App.Services when the views are built.
        App.Services = ConfigureServices(configuration);
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
    }

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UsePlatformDetect().LogToTrace().UseReactiveUI();

    public static IServiceProvider ConfigureServices(IConfiguration configuration)
    {
        // If the section is missing, Get returns null, and reading HttpClientName in the
        // AddHttpClient call below then throws.
        var httpClientData = configuration.GetSection(nameof(HttpClientData)).Get<HttpClientData>()!;
        var services = new ServiceCollection()
            .AddLogging(builder => builder.AddConsole())
            .AddSingleton(configuration.GetSection(nameof(AppSettings)).Get<AppSettings>()!)
            .AddSingleton<IFileService, FileService>()
            .AddSingleton<IDownloadService, DownloadService>()
            .AddSingleton<ISshService, SshService>()
            .AddSingleton<ISftpService, SftpService>()
            .AddSingleton<IFirmwareService, FirmwareService>()
            .AddSingleton<MainPageViewModel>();
        // The typed client wraps the HttpClient that the factory creates under this name, so
        // IFirmwareApi routes resolve against BaseAddress and use HttpClientData.RefitSettings.
        services.AddHttpClient(httpClientData.HttpClientName,
                client => client.BaseAddress = new Uri(httpClientData.BaseAddress))
            .AddTypedClient(client => RestService.For<IFirmwareApi>(client, HttpClientData.RefitSettings));
        return services.BuildServiceProvider();
    }
}
