using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Refit;
using SylaLix.Desktop.Core.Constants;
using SylaLix.Desktop.Core.Extensions;
using SylaLix.Desktop.Core.Services.Api;
using SylaLix.Desktop.Core.Services.Api.Models;
using SylaLix.Desktop.Core.Services.Firmware;
using SylaLix.Desktop.Core.Services.Firmware.Models;
using SylaLix.Desktop.Core.Services.Utils.Download;
using SylaLix.Desktop.Core.Services.Utils.Files;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Models.AuthInfo;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Models;
using SylaLix.Shared.PublicApi.Auth;
using SylaLix.Shared.Utils.Api;
using SylaLix.Shared.Utils.Models.Cryptography;

namespace SylaLix.Tests;

public class FileAndDownloadTests : StandInsTest
{
    /// <summary>
    /// Each read of this property calls Compose again, so every use of Services in a test gets a
    /// fresh provider.
    /// </summary>
    private IServiceProvider Services => StandIns.Compose();

    [Fact]
    public async Task SavedFileIsAppendedReplacedThroughATempFileAndListed()
    {
        var files = Services.GetRequiredService<IFileService>();
        // The listing check at the end of the test needs this folder to hold nothing but
        // notes.txt.
        var folder = files.GetLocalAppDataFolder().Path;
        var path = Path.Combine(folder, "notes.txt");

        Assert.Equal(FileOperationStatus.Ok, files.SaveFile(path, "a").Status);
        // A plain SaveFile replaces the file, while AddToEnd appends: "a" followed by "b" reads
        // back as "ab".
        Assert.Equal(FileOperationStatus.Ok, (await files.SaveFileAsync(path, "b", null, SaveParams.AddToEnd)).Status);
        Assert.Equal("ab", (await files.ReadFileAsStringAsync(path)).Data);

        // Without AddToEnd, UseTemp replaces the earlier "ab" with "c". The next call combines
        // both flags and appends "d", giving "cd".
        files.SaveFile(path, "c"u8.ToArray(), SaveParams.UseTemp);
        await files.SaveFileAsync(path, new MemoryStream("d"u8.ToArray()), SaveParams.UseTemp | SaveParams.AddToEnd);
        Assert.Equal("cd"u8.ToArray(), files.ReadFileAsByteArray(path).Data);
        // The folder lists only the target path, which proves that no temporary file is left
        // behind.
        Assert.Equal([path], files.GetFilesList(folder).Paths);
    }

    [Fact]
    public void FailuresComeBackAsTheirStatus()
    {
        var files = Services.GetRequiredService<IFileService>();
        var folder = files.GetLocalAppDataFolder().Path;

        Assert.Equal(FileOperationStatus.FileNotFound, files.ReadFileAsString(Path.Combine(folder, "missing")).Status);
        Assert.Equal(FileOperationStatus.DirectoryNotFound, files.GetFilesList(Path.Combine(folder, "missing")).Status);
        // An empty path is reported as BadPath, not as FileNotFound.
        Assert.Equal(FileOperationStatus.BadPath, files.OpenFileStream("", FileMode.Open).Status);
    }

    [Fact]
    public async Task DownloadSavesIntoANewFolderAndReportsBadPathsMissingFilesAndClosedPorts()
    {
        var archive = StandIns.AddFirmware("1.0.0");
        // The URL uses the server's /firmwares/files route with the archive's file name.
        var uri = new Uri($"{StandIns.ApiAddress}/firmwares/files/{Path.GetFileName(archive)}");
        // The "new" subfolder is expected to be created by the download itself.
        var target = Path.Combine(StandIns.AppFolder, "new", "firmware.tar");
        var download = Services.GetRequiredService<IDownloadService>();

        Assert.Equal(DownloadStatus.Ok, (await download.DownloadAsync(uri, target)).Status);
        Assert.Equal(File.ReadAllBytes(archive), File.ReadAllBytes(target));
        // A relative target path gives BadUri, not a file status.
        Assert.Equal(DownloadStatus.BadUri, (await download.DownloadAsync(uri, "firmware.tar")).Status);
        // A name the server lacks counts as ConnectionError. The next check shows that no target
        // file is created for it.
        Assert.Equal(DownloadStatus.ConnectionError,
            (await download.DownloadAsync(new Uri(uri + ".missing"), target + ".missing")).Status);
        Assert.False(File.Exists(target + ".missing"));
        // Nothing is expected to listen on port 1 of the loopback address, so this also ends as
        // ConnectionError.
        Assert.Equal(DownloadStatus.ConnectionError,
            (await download.DownloadAsync(new Uri("http://127.0.0.1:1/firmware.tar"), target)).Status);
    }
}

public class PedalConnectionTests
{
    /// <summary>
    /// The tests vary only the password, to get AuthFailed, and the port, where 2 has no server.
    /// </summary>
    private static PasswordAuthInfo Pedal(string password = "YOUR_DEVICE_PASSWORD", int port = 2222) =>
        new() { Host = "127.0.0.1", Port = port, User = "update", Password = password };

    [Fact]
    public async Task SshRunsCommandsInTheChosenDirectoryAndReadsTheShell()
    {
        var service = new SshService();
        var ssh = service.CreateConnection(Pedal());

        // Results carry two statuses. SecuredRequestStatus reports the connection layer, and
        // Status reports the command or transfer itself.
        Assert.Equal(RequestStatus.Ok, (await ssh.ConnectAsync()).SecuredRequestStatus);
        // Command output comes back raw, trailing newline included.
        Assert.Equal("hello\n", (await ssh.SendCommandAsync("echo hello")).Data);
        Assert.Equal(SshStatus.Ok, (await ssh.ChangeDirectoryAsync(StandIns.PedalFirmwareFolder)).Status);
        // ChangeDirectoryAsync sets the folder for later commands. PedalFirmwareFolder ends in a
        // slash because other tests join it by concatenation, but pwd prints none, so both sides
        // are trimmed.
        Assert.Equal(StandIns.PedalFirmwareFolder.TrimEnd('/'), (await ssh.SendCommandAsync("pwd")).Data.Trim());
        // A command that exits non-zero gives Failed while the connection itself stays Ok.
        Assert.Equal(SshStatus.Failed, (await ssh.SendCommandAsync("false")).Status);

        Assert.Equal(SshStatus.Ok, (await ssh.OpenShellAsync(new ShellParams())).Status);
        Assert.False(string.IsNullOrEmpty((await ssh.GetShellFrameAsync()).Data));

        // After Disconnect, commands answer NotConnected instead of throwing. After
        // RemoveConnection, the service tracks no connection.
        ssh.Disconnect();
        service.RemoveConnection(ssh);
        Assert.False(ssh.Connected);
        Assert.Equal(RequestStatus.NotConnected, (await ssh.SendCommandAsync("true")).SecuredRequestStatus);
        Assert.Empty(service.Connections);
    }

    [Fact]
    public async Task ConnectingTellsAWrongPasswordFromNoServer()
    {
        var service = new SftpService();

        Assert.Equal(RequestStatus.AuthFailed, (await service.CreateConnection(Pedal("wrong")).ConnectAsync()).SecuredRequestStatus);
        // Both failures come back from ConnectAsync as different statuses, not as exceptions.
        Assert.Equal(RequestStatus.ConnectionError, (await service.CreateConnection(Pedal(port: 2)).ConnectAsync()).SecuredRequestStatus);
    }

    [Fact]
    public async Task SftpUploadsListsDownloadsAndHashes()
    {
        var sftp = new SftpService().CreateConnection(Pedal());
        // The 20,000 random bytes make the content comparisons meaningful.
        var data = RandomNumberGenerator.GetBytes(20_000);
        await sftp.ConnectAsync();

        Assert.Equal(SftpStatus.Ok, (await sftp.ChangeDirectoryAsync(StandIns.PedalFirmwareFolder, true)).Status);
        Assert.Equal(SftpStatus.Ok, (await sftp.UploadFileAsync("test.bin", new MemoryStream(data))).Status);
        // The same upload with the third argument false is expected to fail now that test.bin
        // exists.
        Assert.Equal(SftpStatus.Failed, (await sftp.UploadFileAsync("test.bin", new MemoryStream(data), false)).Status);
        // After the upload, Files holds exactly one FtpFile with this name.
        var file = Assert.IsType<FtpFile>(sftp.Files.Single(i => i.Name == "test.bin"));
        // The file must have both read and write set and execute clear.
        Assert.True(file.Permission.HasFlag(Permission.Read | Permission.Write));
        Assert.Equal(Permission.None, file.Permission & Permission.Execute);

        var downloaded = new MemoryStream();
        Assert.Equal(SftpStatus.Ok, (await sftp.DownloadFileAsync(file, downloaded)).Status);
        Assert.Equal(data, downloaded.ToArray());
        // The remote hash must equal the local Hash.Sha256 text, including its uppercase hex.
        Assert.Equal(Hash.Sha256(new MemoryStream(data)), await sftp.Sha256(file.FullName));
        // A remote path that does not exist gives PathNotFound.
        Assert.Equal(SftpStatus.PathNotFound,
            (await sftp.DownloadFileAsync(new FtpFile(file.FullName + ".missing", Permission.None), new MemoryStream())).Status);
        sftp.Disconnect();
    }
}

public class FirmwareServiceTests : StandInsTest
{
    [Fact]
    public async Task LocalVersionIsTheHighestArchiveOnDisk()
    {
        var firmware = StandIns.Compose().GetRequiredService<IFirmwareService>();
        var local = Directory.CreateDirectory(Path.Combine(StandIns.AppFolder, "Firmware")).FullName;
        // 1.10.0 must beat 1.9.0 by number, even though it sorts lower as text and its copy,
        // b.tar, comes after a.tar. The notes.txt file, which is not an archive, must be ignored.
        var newest = StandIns.AddFirmware("1.10.0");
        File.Copy(newest, Path.Combine(local, "b.tar"));
        File.Copy(StandIns.AddFirmware("1.9.0"), Path.Combine(local, "a.tar"));
        File.WriteAllText(Path.Combine(local, "notes.txt"), "not an archive");

        var result = firmware.GetLatestLocalFirmwareVersion(firmware.CreateUpdateSession());

        Assert.Equal(UpdateStatus.Ok, result.Status);
        Assert.Equal("1.10.0", result.Session.LocalFirmwareVersion.Version);
        // The local hash is the SHA-256 of the newest archive's bytes.
        Assert.Equal(Hash.Sha256(File.OpenRead(newest)), result.Session.LocalFirmwareHash);
    }

    [Fact]
    public async Task NoServerIsAFetchingErrorAndAnEmptyFolderNoFirmware()
    {
        // One provider points at a port with no server. The other points at a server whose
        // firmware folder is still empty.
        var stopped = StandIns.Compose("http://127.0.0.1:1").GetRequiredService<IFirmwareService>();
        var empty = StandIns.Compose().GetRequiredService<IFirmwareService>();

        Assert.Equal(UpdateStatus.FetchingError, (await stopped.GetLatestFirmwareVersionAsync(stopped.CreateUpdateSession())).Status);
        Assert.Equal(UpdateStatus.NoFirmware, (await empty.GetLatestFirmwareVersionAsync(empty.CreateUpdateSession())).Status);
        Assert.Equal(UpdateStatus.NoFirmware, empty.GetLatestLocalFirmwareVersion(empty.CreateUpdateSession()).Status);
    }

    [Fact]
    public async Task CorruptedOrIncompleteArchiveIsABadFirmwareFile()
    {
        var firmware = StandIns.Compose().GetRequiredService<IFirmwareService>();
        var archive = StandIns.AddFirmware("2.0.0");
        var session = firmware.CreateUpdateSession();
        // Nothing is stored locally, so the server's 2.0.0 asks for an update.
        Assert.Equal(UpdateStatus.UpdateRequired, (await firmware.GetLatestFirmwareVersionAsync(session)).Status);
        // The session was filled from the reply before this change, so the bytes now downloaded
        // differ from what that reply described.
        await File.AppendAllTextAsync(archive, "corrupted on the way");
        Assert.Equal(UpdateStatus.BadFirmwareFile, (await firmware.DownloadLatestVersionAsync(session)).Status);

        File.Delete(archive);
        await File.WriteAllBytesAsync(archive, ArchiveTests.CreateTar(("./.version", "2.0.1")).ToArray());
        // A new session is needed so that the reply describes the rewritten file. The archive is a
        // valid tar holding only .version, and it is still refused.
        session = firmware.CreateUpdateSession();
        await firmware.GetLatestFirmwareVersionAsync(session);
        Assert.Equal(UpdateStatus.BadFirmwareFile, (await firmware.DownloadLatestVersionAsync(session)).Status);
    }

    [Fact]
    public async Task NoPedalThereIsAConnectingErrorAndUploadNeedsAPedal()
    {
        var firmware = StandIns.Compose(pedalPort: "2").GetRequiredService<IFirmwareService>();
        var session = firmware.CreateUpdateSession();

        Assert.Equal(UpdateStatus.ConnectingPedalError, (await firmware.ConnectToThePedalAsync(session)).Status);
        // Uploading with no connected pedal in the session is refused as InvalidArgument.
        Assert.Equal(UpdateStatus.InvalidArgument, (await firmware.UploadFirmwareToThePedalAsync(session)).Status);
    }

    [Fact]
    public async Task AuthApiSignsInRefreshesAndRefusesAWrongPassword()
    {
        // The Refit client is built directly on the API address, outside the container.
        var auth = RestService.For<IAuthApi>(StandIns.ApiAddress, HttpClientData.RefitSettings);

        var signIn = await auth.LoginByEmailAsync<Response<AuthenticationData>>(
            new AuthenticationRequest("user@example.com", "stand-in-password"));
        // A refresh sends the refresh token together with the access token that was issued with
        // it, and must yield a new access token.
        var refreshed = await auth.RefreshToken<Response<AuthenticationData>>(
            new RefreshAuthRequest(signIn.Data.RefreshToken!.Value!), signIn.Data.AccessToken!.Value!);

        Assert.NotEqual(signIn.Data.AccessToken.Value, refreshed.Data.AccessToken!.Value);
        // The server answers a wrong password with an error status, which Refit raises as
        // ApiException.
        await Assert.ThrowsAsync<ApiException>(() =>
            auth.LoginByEmailAsync<Response<AuthenticationData>>(new AuthenticationRequest("user@example.com", "wrong")));
    }

    [Fact]
    public async Task ApiReplyBecomesDataOrItsErrorText()
    {
        StandIns.AddFirmware("3.1.4");
        // This is a raw GET of the reply envelope, without the typed API.
        var reply = await new HttpClient().GetFromJsonAsync<ApiResponse>(StandIns.ApiAddress + "/firmwares/latest");

        // On success, the error text is empty, the count is 1 and the data is filled in.
        var error = reply!.ToDataResult<SylaLix.Shared.PublicApi.Firmware.Firmware>().GetDataOrErrorCode(out var data, out var count);
        Assert.Equal(("", 1, "3.1.4"), (error, count, data.Version.Version));

        // A bare status 500 with no data becomes error text that names the code, and the data
        // comes back null.
        error = new ApiResponse { Status = 500 }.ToDataResult<SylaLix.Shared.PublicApi.Firmware.Firmware>()
            .GetDataOrErrorCode(out data, out _);
        Assert.Contains("500", error);
        Assert.Null(data);
    }
}
