using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using SylaLix.Desktop.UI;
using SylaLix.Desktop.UI.Extensions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SylaLix.Tests;

/// <summary>
/// The API's stand-in, started here over a folder of firmware archives, and the program's services
/// composed against it and the pedal's stand-in (stubs/pedal.sh on 127.0.0.1:2222).
/// </summary>
internal sealed class StandIns : IAsyncDisposable
{
    public const string PedalFirmwareFolder = "/firmware/";

    private readonly WebApplication _api;

    private StandIns()
    {
        _api = ApiStub.ApiStub.Create(["--urls", "http://127.0.0.1:0", "--Folder", Folder]);
    }

    public string Folder { get; } = Directory.CreateTempSubdirectory().FullName;
    public string AppFolder { get; } = Directory.CreateTempSubdirectory().FullName;
    public string ApiAddress => _api.Urls.First();

    public static async Task<StandIns> StartAsync()
    {
        var standIns = new StandIns();
        await standIns._api.StartAsync();
        return standIns;
    }

    /// <summary>
    /// Writes a firmware archive as the maker ships it: a tar with ./fw and ./.version.
    /// </summary>
    public string AddFirmware(string version, string name = null)
    {
        var path = Path.Combine(Folder, name ?? $"firmware-{version}.tar");
        var firmware = Convert.ToBase64String(RandomNumberGenerator.GetBytes(50_000));
        File.WriteAllBytes(path, ArchiveTests.CreateTar(("./fw", firmware), ("./.version", version + "\n")).ToArray());
        return path;
    }

    public IServiceProvider Compose(string apiAddress = null, string pedalPort = "2222") =>
        Program.ConfigureServices(new ConfigurationBuilder()
            .AddEmbeddedJsonFile("appsettings.json")
            .AddInMemoryCollection(new Dictionary<string, string>
            {
                ["HttpClientData:BaseAddress"] = apiAddress ?? ApiAddress,
                ["AppSettings:DefaultAppFolder"] = AppFolder,
                ["AppSettings:UnixIp"] = "127.0.0.1",
                ["AppSettings:Port"] = pedalPort
            })
            .Build());

    public async ValueTask DisposeAsync() => await _api.DisposeAsync();
}

/// <summary>
/// A test that gets fresh stand-ins, with their own folders, for each case.
/// </summary>
public abstract class StandInsTest : IAsyncLifetime
{
    internal StandIns StandIns { get; private set; }

    public async Task InitializeAsync() => StandIns = await StandIns.StartAsync();

    public async Task DisposeAsync() => await StandIns.DisposeAsync();
}
