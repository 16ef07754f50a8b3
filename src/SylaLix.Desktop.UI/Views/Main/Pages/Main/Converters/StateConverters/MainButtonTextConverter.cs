/*
 * Maps each page State to the main button caption from Translation: check for updates while idle
 * or fetching, update through the pedal steps, done after completion, try again after errors.
 */
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Resources;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class MainButtonTextConverter : IValueConverter
{
    /// <summary>
    /// Being static readonly, this table captures the Translation strings once when the type
    /// initializes, unlike the StatusText and StatusIcon tables, which are rebuilt on every read.
    /// </summary>
    private static readonly Dictionary<State, string> MainButtonStrings = new()
    {
        { State.Greeting, Translation.MainPage_CheckForUpdates },
        { State.FetchingFirmware, Translation.MainPage_CheckForUpdates },
        { State.SearchingForUpdates, Translation.MainPage_CheckForUpdates },
        { State.Downloaded, Translation.MainPage_Update },
        { State.UpToDate, Translation.MainPage_Update },
        { State.ConnectingPedal, Translation.MainPage_Update },
        { State.PedalNotFound, Translation.MainPage_Update },
        { State.PedalConnected, Translation.MainPage_Update },
        { State.UpdatingPedal, Translation.MainPage_Update },
        { State.UpdatingCompleted, Translation.MainPage_Done },
        { State.ConnectionError,Translation.MainPage_TryAgain },
        { State.UpdatingError, Translation.MainPage_TryAgain },
    };

    #region Implementation of IValueConverter

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var state = (State)value!;

        // The indexer throws KeyNotFoundException for any State value without an entry, such as a
        // combination of flags; for example, State.PedalNotFound returns
        // Translation.MainPage_Update.
        return MainButtonStrings[state];
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return null;
    }

    #endregion
}
