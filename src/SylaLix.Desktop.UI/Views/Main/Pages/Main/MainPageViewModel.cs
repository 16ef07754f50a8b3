/*
 * Steps a firmware-update page through checking the server, downloading, connecting to the pedal,
 * uploading and closing. The constructor creates one UpdateSession, and every IFirmwareService
 * call takes it, so results from one step reach the next through it. Each async step sets
 * CurrentState before it awaits, then sets it again from the returned status. Every state change
 * re-announces DetermineActionCommand, so a single bound action moves among the check, upload and
 * quit commands. The three firmware visuals hold the versions the converters display.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using AsyncAwaitBestPractices.MVVM;
using SylaLix.Desktop.Core.Services.Firmware;
using SylaLix.Desktop.Core.Services.Firmware.Models;
using SylaLix.Desktop.Core.Services.Firmware.Results;
using SylaLix.Desktop.UI.Models.Firmware;
using SylaLix.Desktop.UI.Views.Base;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using ReactiveUI;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main;

public class MainPageViewModel : PageViewModelBase
{
    private readonly ILogger<MainPageViewModel> _log;
    private readonly IFirmwareService _firmwareService;
    /// <summary>
    /// The commands are created lazily on first access and then reused, so bindings always receive
    /// the same instance.
    /// </summary>
    private IAsyncCommand _checkLatestFirmwareCommand;
    private IAsyncCommand _connectToThePedalCommand;
    private IAsyncCommand _updatePedalFirmwareCommand;
    private ICommand _quitCommand;
    private readonly UpdateSession _updateSession;
    private State _currentState;
    private bool _statesVisible;
    /// <summary>
    /// These start as empty visuals rather than null, so bindings have an object to read before any
    /// fetch completes.
    /// </summary>
    private RemoteFirmwareVisual _latestFirmware = new RemoteFirmwareVisual();
    private LocalFirmwareVisual _latestLocalFirmware = new LocalFirmwareVisual();
    private RemoteFirmwareVisual _latestPedalFirmware = new RemoteFirmwareVisual();

    public MainPageViewModel(
        ILogger<MainPageViewModel> log,
        IFirmwareService firmwareService)
    {
        _log = log;
        _firmwareService = firmwareService;
        // The session must exist before the local lookup below, because that lookup writes its
        // result into the session.
        _updateSession = firmwareService.CreateUpdateSession();
        CurrentState = State.Greeting;
        // Getting latest firmware
        firmwareService.GetLatestLocalFirmwareVersion(_updateSession);
        // HaveLocalFirmwares is read from the session filled by the call just above, so this line
        // depends on that call having run first.
        LatestLocalFirmware = _updateSession.HaveLocalFirmwares ? _updateSession.LocalFirmwareVersion.ToVisual() : new LocalFirmwareVisual();
    }
    
    /// <summary>
    /// The tests run in order: Greeting or ConnectionError selects the check command,
    /// PedalConnected or UpdatingError selects the upload command, and UpdatingCompleted selects
    /// quit. A state matching none of these gives null, so the bound action has no command.
    /// </summary>
    public ICommand DetermineActionCommand =>
        CurrentState.HasFlag(State.Greeting)
        || CurrentState.HasFlag(State.ConnectionError) ?
            CheckLatestFirmwareCommand
        : CurrentState.HasFlag(State.PedalConnected)
          || CurrentState.HasFlag(State.UpdatingError) ?
              UpdatePedalFirmwareCommand
        : CurrentState.HasFlag(State.UpdatingCompleted) ?
            QuitCommand
        : null;

    public IAsyncCommand CheckLatestFirmwareCommand =>
        _checkLatestFirmwareCommand ??= new AsyncCommand(GetLatestFirmwareAsync);
    public IAsyncCommand ConnectToThePedalCommand =>
        _connectToThePedalCommand ??= new AsyncCommand(ConnectToThePedalAsync);
    public IAsyncCommand UpdatePedalFirmwareCommand =>
        _updatePedalFirmwareCommand ??= new AsyncCommand(UploadFirmwareAsync);
    public ICommand QuitCommand =>
        _quitCommand ??= ReactiveCommand.Create(Quit);

    public RemoteFirmwareVisual LatestFirmware
    {
        get => _latestFirmware;
        set => this.RaiseAndSetIfChanged(ref _latestFirmware, value);
    }
    public LocalFirmwareVisual LatestLocalFirmware
    {
        get => _latestLocalFirmware;
        set => this.RaiseAndSetIfChanged(ref _latestLocalFirmware, value);
    }
    public RemoteFirmwareVisual LatestPedalFirmware
    {
        get => _latestPedalFirmware;
        set => this.RaiseAndSetIfChanged(ref _latestPedalFirmware, value);
    }
    
    public State CurrentState
    {
        get => _currentState;
        set
        {
            // StatesVisible is updated before the state itself and is false only while the state
            // is exactly UpdatingPedal.
            StatesVisible = value != State.UpdatingPedal;
            this.RaiseAndSetIfChanged(ref _currentState, value);
            // DetermineActionCommand has no backing field, so it is raised by hand on every set.
            // Without this, the bound action would keep the command chosen for the earlier state.
            this.RaisePropertyChanged(nameof(DetermineActionCommand));
        } 
    }

    public bool StatesVisible
    {
        get => _statesVisible;
        set => this.RaiseAndSetIfChanged(ref _statesVisible, value);
    }

    public delegate void CloseAppEvent();
    public event CloseAppEvent? CloseApp;

    private async Task GetLatestFirmwareAsync()
    {
        StatesVisible = false;
        CurrentState = State.SearchingForUpdates;
        _log.LogTrace("Getting latest firmware version...");
        var result = await _firmwareService.GetLatestFirmwareVersionAsync(_updateSession);
        // FetchingError, NoFirmware and any unlisted status all end in ConnectionError and return
        // before the download step.
        switch (result.Status)
        {
            case UpdateStatus.FetchingError:
                _log.LogTrace("Fetching error!");
                CurrentState = State.ConnectionError;
                return;
            case UpdateStatus.HaveLatestOnPc:
                _log.LogTrace("Already have the latest version on PC");
                // The state is set before LatestFirmware here, unlike the UpdateRequired branch.
                CurrentState = State.UpToDate;
                LatestFirmware = result.Session.LatestFirmware.ToVisual();
                
                // Both UpToDate and UpdateRequired fall through to the download step below.
                break;
            case UpdateStatus.UpdateRequired:
                // This string is used only in the log message below.
                var firmwareVersion = result.Session.LatestFirmware.Version.ToString();
                _log.LogTrace("Found new version ({FwVersion}), update required", firmwareVersion);
                LatestFirmware = result.Session.LatestFirmware.ToVisual();
                break;
            case UpdateStatus.NoFirmware:
                _log.LogTrace("No firmware found on the server (may be connection error)");
                CurrentState = State.ConnectionError;
                return;
            default:
                _log.LogTrace("Unknown error has occured when trying to fetch new version");
                CurrentState = State.ConnectionError;
                return;
        }
        
        // This line is reached only from the HaveLatestOnPc and UpdateRequired branches.
        // LatestVersionVisibilityConverter returns true from this state onward.
        CurrentState = State.FetchingFirmware;
        _log.LogTrace("Downloading latest version...");
        var downloadingResult = await _firmwareService.DownloadLatestVersionAsync(_updateSession);
        if (downloadingResult.Status == UpdateStatus.Ok)
        {
            CurrentState = State.Downloaded;
            // LatestFirmware is read again from the session after the download.
            // LatestLocalFirmware is then built from its Version, so the local display matches
            // what was just fetched without a new local lookup.
            LatestFirmware = _updateSession.LatestFirmware.ToVisual();
            LatestLocalFirmware = LatestFirmware.Version.ToVisual();
        }
        else
        {
            CurrentState = State.ConnectionError;
        }
    }

    /// <summary>
    /// This step is reached only through ConnectToThePedalCommand, because DetermineActionCommand
    /// never returns it.
    /// </summary>
    private async Task ConnectToThePedalAsync()
    {
        CurrentState = State.ConnectingPedal;
        var result = await _firmwareService.ConnectToThePedalAsync(_updateSession);
        // Any status other than Ok, including an error, is reported as PedalNotFound.
        CurrentState = result.Status == UpdateStatus.Ok ? State.PedalConnected : State.PedalNotFound;
    }

    private async Task UploadFirmwareAsync()
    {
        // Setting UpdatingPedal sets StatesVisible to false and makes AdvicesVisibilityConverter
        // return true until the upload finishes.
        CurrentState = State.UpdatingPedal;
        var result = await _firmwareService.UploadFirmwareToThePedalAsync(_updateSession);
        if (result.Status == UpdateStatus.Ok)
        {
            CurrentState = State.UpdatingCompleted;
            // The session is disconnected after the state has moved to UpdatingCompleted, at which
            // point DetermineActionCommand now gives the quit command.
            Disconnect();
            // LatestPedalFirmware is set to the same object as LatestFirmware, so both display the
            // uploaded version.
            LatestPedalFirmware = LatestFirmware;
        }
        else
        {
            // DetermineActionCommand's second test matches UpdatingError and offers the upload
            // command again.
            CurrentState = State.UpdatingError;
        }
    }

    private void Quit()
    {
        // With no subscriber, the null-conditional call does nothing.
        CloseApp?.Invoke();
    }

    private void Disconnect()
    {
        _firmwareService.Disconnect(_updateSession);
    }
}
