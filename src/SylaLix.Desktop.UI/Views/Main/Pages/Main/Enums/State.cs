using System;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;

/// <summary>
/// The main page's states in flow order, each its own bit and none 0, so HasFlag tells them apart.
/// From FetchingFirmware (16) on, the latest firmware is known.
/// </summary>
[Flags]
public enum State
{
    Greeting = 1,
    SearchingForUpdates = 2,
    ConnectionError = 4,
    UpToDate = 8,
    FetchingFirmware = 16,
    Downloaded = 32,
    ConnectingPedal = 64,
    PedalConnected = 128,
    PedalNotFound = 256,
    UpdatingPedal = 512,
    UpdatingCompleted = 1024,
    UpdatingError = 2048
}
