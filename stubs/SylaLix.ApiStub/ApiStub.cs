// Stand-in for the maker's API server, which can't be had here. It serves what IFirmwareApi and
// IAuthApi call: the latest firmware of a folder of firmware archives (version from each archive's
// .version file, SHA-256 from its bytes), their downloads, and a plain sign-in for the one user its
// settings name. Settings: Folder, User:Email, User:Password, and --urls for the address.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using SharpCompress.Archives;

namespace SylaLix.ApiStub;

public static class ApiStub
{
    private const int Ok = 200;

    public static void Main(string[] args) => Create(args).Run();

    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions
            { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        var folder = Path.GetFullPath(app.Configuration["Folder"]!, Environment.CurrentDirectory);
        var user = app.Configuration.GetSection("User");
        // Refresh token -> the access token issued with it.
        var sessions = new ConcurrentDictionary<string, string>();

        app.MapGet("/firmwares/latest", (HttpRequest request) =>
        {
            var latest = Directory.GetFiles(folder).Select(path => (Path: path, Version: ReadVersion(path)))
                .Where(i => i.Version != null).OrderByDescending(i => i.Version).FirstOrDefault();
            if (latest.Path == null)
                return Results.Json(new { Status = Ok, Count = 0 });
            return Results.Json(new
            {
                Status = Ok,
                Count = 1,
                Data = new
                {
                    Version = new { Version = latest.Version.ToString() },
                    DownloadUrl = $"{request.Scheme}://{request.Host}/firmwares/files/{Uri.EscapeDataString(Path.GetFileName(latest.Path))}",
                    Hash = Convert.ToHexString(SHA256.HashData(File.ReadAllBytes(latest.Path)))
                }
            });
        });
        app.MapGet("/firmwares/files/{name}", (string name) =>
            Results.File(Path.Combine(folder, Path.GetFileName(name)), "application/octet-stream"));

        app.MapPost("/users/auth/email", (SignIn request) =>
            request.Email == user["Email"] && request.Password == user["Password"]
                ? Issue(sessions, request.Email)
                : Results.Unauthorized());
        app.MapPost("/users/refresh", (Refresh request, HttpRequest http) =>
            sessions.TryRemove(request.RefreshToken ?? "", out var access) && http.Headers.Authorization == $"Bearer {access}"
                ? Issue(sessions, user["Email"])
                : Results.Unauthorized());
        return app;
    }

    private static IResult Issue(ConcurrentDictionary<string, string> sessions, string email)
    {
        var access = Guid.NewGuid().ToString("N");
        var refresh = Guid.NewGuid().ToString("N");
        sessions[refresh] = access;
        var expiration = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
        return Results.Json(new
        {
            Status = Ok,
            Count = 1,
            Data = new
            {
                Id = email,
                AccessToken = new { Value = access, ExpirationTime = expiration },
                RefreshToken = new { Value = refresh, ExpirationTime = expiration }
            }
        });
    }

    private static Version ReadVersion(string path)
    {
        try
        {
            using var stream = File.OpenRead(path);
            using var archive = ArchiveFactory.Open(stream);
            var entry = archive.Entries.First(i => Path.GetFileName(i.Key) == ".version");
            using var reader = new StreamReader(entry.OpenEntryStream());
            return Version.Parse(reader.ReadToEnd().Trim());
        }
        catch (Exception)
        {
            return null;
        }
    }

    private record SignIn(string Email, string Password);

    private record Refresh(string RefreshToken);
}
