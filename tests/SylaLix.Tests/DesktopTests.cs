/*
 * Drives MainPageViewModel through the whole update flow, then checks the converters that turn a
 * State into button visibility, text and icons. The view model comes from StandIns.Compose, so it
 * reaches the same local API and pedal as the core tests. Commands are awaited through
 * IAsyncCommand.ExecuteAsync, so each step has finished before its state is asserted.
 */
using System.Globalization;
using AsyncAwaitBestPractices.MVVM;
using Microsoft.Extensions.DependencyInjection;
using SylaLix.Desktop.UI.Views.Main.Pages.Main;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;

namespace SylaLix.Tests;

public class MainPageTests : StandInsTest
{
    [Fact]
    public async Task PageChecksDownloadsConnectsUpdatesAndQuits()
    {
        StandIns.AddFirmware("1.2.0");
        // With both 1.2.0 and 1.10.0 on the server, the numeric comparison must pick 1.10.0.
        StandIns.AddFirmware("1.10.0");
        var page = StandIns.Compose().GetRequiredService<MainPageViewModel>();
        var closed = false;
        page.CloseApp += () => closed = true;
        Assert.Equal(State.Greeting, page.CurrentState);
        Assert.False(page.LatestLocalFirmware.Exists);

        // DetermineActionCommand is exposed as a plain ICommand, hence the cast. From Greeting it
        // checks for firmware and downloads it, ending in Downloaded.
        await ((IAsyncCommand)page.DetermineActionCommand).ExecuteAsync();
        Assert.Equal(State.Downloaded, page.CurrentState);
        Assert.Equal("1.10.0", page.LatestLocalFirmware.Version.Version);

        await page.ConnectToThePedalCommand.ExecuteAsync();
        Assert.Equal(State.PedalConnected, page.CurrentState);
        // Once the pedal is connected, the same command uploads the firmware instead.
        await ((IAsyncCommand)page.DetermineActionCommand).ExecuteAsync();
        Assert.Equal(State.UpdatingCompleted, page.CurrentState);
        Assert.Equal("1.10.0", page.LatestPedalFirmware.Version.Version);
        var unpacked = Path.Combine(StandIns.AppFolder, "Firmware", "1.10.0");
        // The archive is unpacked under Firmware/1.10.0. Its fw file and a .version file with the
        // new version must then appear in the pedal's folder.
        Assert.Equal(File.ReadAllBytes(Path.Combine(unpacked, "fw")), File.ReadAllBytes(StandIns.PedalFirmwareFolder + "fw"));
        Assert.Equal("1.10.0", File.ReadAllText(StandIns.PedalFirmwareFolder + ".version").Trim());

        // Execute is not awaited here, so closing has to happen before the command's first await.
        page.DetermineActionCommand.Execute(null);
        Assert.True(closed);
        // A fresh view model must find the downloaded archive on disk without running any command.
        var restarted = StandIns.Compose().GetRequiredService<MainPageViewModel>();
        Assert.Equal("1.10.0", restarted.LatestLocalFirmware.Version.Version);
    }

    [Fact]
    public async Task NoServerOffersTryAgainAndNoPedalTellsPedalNotFound()
    {
        var page = StandIns.Compose("http://127.0.0.1:1", pedalPort: "2").GetRequiredService<MainPageViewModel>();

        await page.CheckLatestFirmwareCommand.ExecuteAsync();
        Assert.Equal(State.ConnectionError, page.CurrentState);
        // In ConnectionError, the main action is the same command object as the check, which makes
        // the button retry.
        Assert.Same(page.CheckLatestFirmwareCommand, page.DetermineActionCommand);

        await page.ConnectToThePedalCommand.ExecuteAsync();
        Assert.Equal(State.PedalNotFound, page.CurrentState);
    }

    [Fact]
    public void StatesDecideWhatTheButtonsAndLabelsShow()
    {
        object Convert(Avalonia.Data.Converters.IValueConverter converter, State state, string parameter = null) =>
            converter.Convert(state, typeof(object), parameter, CultureInfo.InvariantCulture);

        // UpToDate (8) hides the latest-version label, and FetchingFirmware (16) shows it.
        Assert.Equal(false, Convert(new LatestVersionVisibilityConverter(), State.UpToDate));
        Assert.Equal(true, Convert(new LatestVersionVisibilityConverter(), State.FetchingFirmware));
        Assert.Equal(false, Convert(new MainButtonSwitchConverter(), State.Downloaded));
        // The converter parameter arrives as the string "True", not as a bool.
        Assert.Equal(false, Convert(new AltButtonSwitchConverter(), State.Downloaded, "True"));
        Assert.Equal("Try again", Convert(new MainButtonTextConverter(), State.UpdatingError));
        Assert.Equal("/Assets/Images/PlugInConnected.svg", Convert(new StatusIconConverter(), State.PedalConnected));
    }
}
