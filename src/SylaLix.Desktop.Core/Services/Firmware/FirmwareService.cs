/*
 * Drives a firmware update through one shared UpdateSession. It finds the newest firmware archive
 * already saved on this computer, asks the API for the latest release, then downloads, hash-checks
 * and unpacks it. It then opens SSH and SFTP connections to the pedal, uploads the firmware and
 * version files and compares the pedal's copy by SHA-256. Each public step records what it finds
 * on the session and returns it with an UpdateStatus, and later steps read what earlier ones
 * stored, so they are meant to run in that order. ReadVersion and Unpack both open archives with
 * ScArchive and find entries by the prefixed keys below.
 */
using Microsoft.Extensions.Logging;
using SylaLix.Desktop.Core.Constants;
using SylaLix.Desktop.Core.Extensions;
using SylaLix.Desktop.Core.Services.Api;
using SylaLix.Desktop.Core.Services.Api.Models;
using SylaLix.Desktop.Core.Services.Firmware.Models;
using SylaLix.Desktop.Core.Services.Firmware.Results;
using SylaLix.Desktop.Core.Services.Utils.Download;
using SylaLix.Desktop.Core.Services.Utils.Files;
using SylaLix.Desktop.Core.Services.Utils.Files.Models;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Sftp.Enums;
using SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh;
using SylaLix.Shared.PublicApi.Firmware;
using SylaLix.Shared.Utils.Api;
using SylaLix.Shared.Utils.Models.Compression;
using SylaLix.Shared.Utils.Models.Cryptography;

namespace SylaLix.Desktop.Core.Services.Firmware;

/// <summary>
/// Runs the update steps. Downloaded archives stay in the local firmware folder, each unpacked into a
/// folder named by its version.
/// </summary>
public class FirmwareService : IFirmwareService
{
    /// <summary>
    /// Archive entry keys are EntryPrefix followed by the file name, so these are the keys the
    /// firmware and version files have inside a firmware archive.
    /// </summary>
    private static string FirmwareKey => FirmwareArchiveData.EntryPrefix + FirmwareArchiveData.FirmwareFile;
    private static string VersionKey => FirmwareArchiveData.EntryPrefix + FirmwareArchiveData.VersionFile;

    private readonly ILogger<FirmwareService> _log;
    private readonly AppSettings _settings;
    private readonly IFirmwareApi _firmwareApi;
    private readonly IFileService _fileService;
    private readonly IDownloadService _downloadService;
    private readonly ISshService _sshService;
    private readonly ISftpService _sftpService;

    public FirmwareService(ILogger<FirmwareService> log, AppSettings settings, IFirmwareApi firmwareApi,
        IFileService fileService, IDownloadService downloadService, ISshService sshService, ISftpService sftpService)
    {
        _log = log;
        _settings = settings;
        _firmwareApi = firmwareApi;
        _fileService = fileService;
        _downloadService = downloadService;
        _sshService = sshService;
        _sftpService = sftpService;
    }

    /// <summary>
    /// Downloads are saved here and unpacked into subfolders of it; the local scan lists only the
    /// files directly in this folder, so unpacked copies are never read as archives.
    /// </summary>
    private string LocalFirmwareFolder =>
        Path.Combine(_fileService.GetLocalAppDataFolder().Path, _settings.FirmwareFolder);

    public UpdateSession CreateUpdateSession() => new();

    public UpdateSessionResult GetLatestLocalFirmwareVersion(UpdateSession session)
    {
        // A failed listing gives null Paths, which the loop treats as an empty folder; the result
        // is then NoFirmware unless the session already held local firmware.
        foreach (var path in _fileService.GetFilesList(LocalFirmwareFolder).Paths ?? [])
        {
            var version = ReadVersion(path);
            // Unreadable files are skipped. While the session has no local firmware, the first
            // readable version is taken; after that, only a strictly higher one replaces it. The
            // session therefore ends on the highest version found, together with the hash of that
            // archive.
            if (version == null || session.HaveLocalFirmwares && version <= session.LocalFirmwareVersion)
                continue;
            session.LocalFirmwareVersion = version;
            session.LocalFirmwareHash = HashOf(path);
            session.HaveLocalFirmwares = true;
        }

        return new UpdateSessionResult(session, session.HaveLocalFirmwares ? UpdateStatus.Ok : UpdateStatus.NoFirmware);
    }

    public async Task<UpdateSessionResult> GetLatestFirmwareVersionAsync(UpdateSession session)
    {
        Response<global::SylaLix.Shared.PublicApi.Firmware.Firmware> response;
        try
        {
            // Any exception from the API call is logged and turned into FetchingError instead of
            // escaping.
            response = await _firmwareApi.GetLatestFirmware<Response<global::SylaLix.Shared.PublicApi.Firmware.Firmware>>();
        }
        catch (Exception e)
        {
            _log.LogError("Couldn't fetch the latest firmware: {Message}", e.Message);
            return new UpdateSessionResult(session, UpdateStatus.FetchingError);
        }

        if (response.Status != ApiStatus.Ok)
        {
            _log.LogError("Couldn't fetch the latest firmware: status {Status}", response.Status);
            return new UpdateSessionResult(session, UpdateStatus.FetchingError);
        }

        // An Ok answer without data means the server offers no release, reported as NoFirmware
        // rather than as an error.
        if (response.Count <= 0 || response.Data == null)
            return new UpdateSessionResult(session, UpdateStatus.NoFirmware);

        session.LatestFirmware = response.Data;
        // Unless an earlier step set HaveLocalFirmwares, the answer is UpdateRequired; an equal
        // local version counts as already having the latest.
        var haveLatest = session.HaveLocalFirmwares && session.LocalFirmwareVersion >= session.LatestFirmwareVersion;
        return new UpdateSessionResult(session, haveLatest ? UpdateStatus.HaveLatestOnPc : UpdateStatus.UpdateRequired);
    }

    public async Task<UpdateSessionResult> DownloadLatestVersionAsync(UpdateSession session)
    {
        // Needs LatestFirmware from GetLatestFirmwareVersionAsync; the saved file takes its name
        // from the last segment of the URL path, so a URL ending in /fw-2.zip saves as fw-2.zip in
        // the local firmware folder.
        var uri = new Uri(session.LatestFirmware.DownloadUrl);
        var path = Path.Combine(LocalFirmwareFolder, Path.GetFileName(uri.LocalPath));
        if ((await _downloadService.DownloadAsync(uri, path)).Status != DownloadStatus.Ok)
            return new UpdateSessionResult(session, UpdateStatus.FetchingError);
        // Set before the hash check, so LocalSavePath names the file even when the result is
        // BadFirmwareFile.
        session.LocalSavePath = path;

        var hash = HashOf(path);
        // Compared without regard to letter case, so the same digest written in upper or lower
        // case still matches.
        if (!string.Equals(hash, session.LatestFirmwareHash, StringComparison.OrdinalIgnoreCase))
        {
            _log.LogError("The downloaded firmware's SHA-256 {Hash} differs from {Expected}", hash, session.LatestFirmwareHash);
            return new UpdateSessionResult(session, UpdateStatus.BadFirmwareFile);
        }

        // Unpacked into a subfolder named by the version string; UploadFirmwareToThePedalAsync
        // later takes its files from this UnpackResult.
        session.UnpackResult = Unpack(path, Path.Combine(LocalFirmwareFolder, session.LatestFirmwareVersion.Version));
        if (!session.UnpackResult.Extracted)
            return new UpdateSessionResult(session, UpdateStatus.BadFirmwareFile);

        // Only here does the session adopt the download as its local firmware, so a failed hash
        // check or unpack leaves the earlier local version in place.
        session.LocalFirmwareVersion = session.LatestFirmwareVersion;
        session.LocalFirmwareHash = hash;
        session.HaveLocalFirmwares = true;
        session.DownloadedLatestFirmware = true;
        return new UpdateSessionResult(session, UpdateStatus.Ok);
    }

    public async Task<UpdateSessionResult> ConnectToThePedalAsync(UpdateSession session)
    {
        // Drops any connections left from an earlier attempt, so each call starts with fresh ones.
        Disconnect(session);
        var unix = SystemVariables.IsUnix;
        // The login data is chosen by whether the host platform is Unix.
        session.SshConnection = _sshService.CreateConnection(unix ? _settings.UnixAuthInfo : _settings.WindowsAuthInfo);
        session.SftpConnection =
            _sftpService.CreateConnection(unix ? _settings.UnixSftpAuthInfo : _settings.WindowsSftpAuthInfo);

        // SFTP connects only after SSH succeeds, and the first status that is not Ok is the one
        // logged; on failure the connections stay on the session until Disconnect.
        var status = (await session.SshConnection.ConnectAsync()).SecuredRequestStatus;
        if (status == RequestStatus.Ok)
            status = (await session.SftpConnection.ConnectAsync()).SecuredRequestStatus;
        if (status == RequestStatus.Ok)
            return new UpdateSessionResult(session, UpdateStatus.Ok);

        _log.LogError("Couldn't connect to the pedal at {Host}:{Port}: {Status}", _settings.Ip, _settings.Port, status);
        return new UpdateSessionResult(session, UpdateStatus.ConnectingPedalError);
    }

    public async Task<UpdateSessionResult> UploadFirmwareToThePedalAsync(UpdateSession session)
    {
        // Needs a connected pedal and a successful unpack from DownloadLatestVersionAsync.
        if (!session.ConnectedPedal || session.UnpackResult is not { Extracted: true })
            return new UpdateSessionResult(session, UpdateStatus.InvalidArgument);

        // FsNodeCollection finds these by file name, the Name of each node being the last part of
        // its extracted path.
        var firmwarePath = session.UnpackResult.Files[FirmwareArchiveData.FirmwareFile].Path;
        var versionPath = session.UnpackResult.Files[FirmwareArchiveData.VersionFile].Path;
        var sftp = session.SftpConnection;
        // The version file is sent only if the firmware upload succeeded; its remote path is the
        // two settings joined with no separator added.
        var sent = (await sftp.UploadFileAsync(firmwarePath, _settings.RemoteFirmwareFilePath)).Status == SftpStatus.Ok
                   && (await sftp.UploadFileAsync(versionPath, _settings.RemoteFirmwareFolderPath + _settings.RemoteVersionFilePath))
                   .Status == SftpStatus.Ok;
        try
        {
            // The pedal's copy is read back and hashed there; an exception while doing so is
            // treated like a failed upload.
            if (sent)
                session.PedalFirmwareHash = await sftp.Sha256(_settings.RemoteFirmwareFilePath);
        }
        catch (Exception e)
        {
            _log.TraceException(e);
            sent = false;
        }

        if (!sent)
        {
            _log.LogError("Couldn't send the firmware to the pedal");
            return new UpdateSessionResult(session, UpdateStatus.SendingFileError);
        }

        var localHash = HashOf(firmwarePath);
        // Both hashes come from Hash.Sha256, so they share one form; a mismatch means the pedal
        // holds different bytes than the unpacked firmware.
        if (session.PedalFirmwareHash == localHash)
            return new UpdateSessionResult(session, UpdateStatus.Ok);

        _log.LogError("The pedal's firmware SHA-256 {Hash} differs from {Expected}", session.PedalFirmwareHash, localHash);
        return new UpdateSessionResult(session, UpdateStatus.BadFirmwareFile);
    }

    public void Disconnect(UpdateSession session)
    {
        // Each connection is also removed from its service's list, and the session fields are
        // cleared so a later ConnectToThePedalAsync starts fresh.
        Close(session.SshConnection, _sshService);
        Close(session.SftpConnection, _sftpService);
        session.SshConnection = null;
        session.SftpConnection = null;
    }

    private static void Close<T>(T connection, ISecuredConnectionService<T> service) where T : class, ISecuredConnection
    {
        if (connection == null)
            return;
        connection.Disconnect();
        service.RemoveConnection(connection);
    }

    private string HashOf(string path)
    {
        // The whole file is hashed and the stream is disposed when the method returns.
        using var stream = _fileService.OpenFileStream(path, FileMode.Open).Stream;
        return Hash.Sha256(stream);
    }

    /// <summary>
    /// The version an archive's version file holds, or null for a file that is no firmware archive.
    /// </summary>
    private FirmwareVersion ReadVersion(string archivePath)
    {
        ScArchive archive = null;
        try
        {
            archive = ScArchive.OpenArchive(archivePath);
            // First throws when the version entry is missing; that lands in the catch and gives
            // null, like any archive that cannot be read.
            using var reader = new StreamReader(archive.Files.First(i => i.Key == VersionKey).Entry.OpenEntryStream());
            // Surrounding whitespace such as a trailing newline is trimmed before parsing, and
            // text that does not parse also gives null.
            return FirmwareVersion.TryParse(reader.ReadToEnd().Trim(), out var version) ? version : null;
        }
        catch (Exception e)
        {
            _log.LogWarning("Skipping {Path}: not a firmware archive", archivePath);
            _log.TraceException(e);
            return null;
        }
        finally
        {
            // The archive is closed whether or not a version was found.
            archive?.Close();
        }
    }

    /// <summary>
    /// Extracts a firmware archive; one without the firmware and version files fails.
    /// </summary>
    private UnpackResult Unpack(string archivePath, string folder)
    {
        ScArchive archive = null;
        try
        {
            archive = ScArchive.OpenArchive(archivePath);
            // Both entries must be present before anything is extracted; otherwise the thrown
            // exception becomes UnpackResult.Failed.
            if (archive.Files.All(i => i.Key != FirmwareKey) || archive.Files.All(i => i.Key != VersionKey))
                throw new InvalidDataException("The archive holds no firmware");
            archive.ExtractAll(folder);
            // Each entry becomes a node at the folder plus its key. The List base constructor
            // copies this lazy sequence at once, which matters because the archive is closed in
            // finally.
            var files = archive.Entries.Select(i => new FsNode(Path.Combine(folder, i.Key),
                i.Type == EntryType.File ? NodeType.File : NodeType.Directory));
            return new UnpackResult { ExtractFolder = folder, Files = new FsNodeCollection(files), Extracted = true };
        }
        catch (Exception e)
        {
            _log.LogError("Couldn't unpack {Path}: {Message}", archivePath, e.Message);
            return UnpackResult.Failed;
        }
        finally
        {
            archive?.Close();
        }
    }
}
