/*
 * Maps the page State to its translated status message and, in ConvertBack, maps a message back to
 * its State by searching the same table.
 */
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Resources;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class StatusTextConverter : IValueConverter
{
    /// <summary>
    /// Rebuilt on each access, so Convert and ConvertBack each create a fresh dictionary and read
    /// the Translation values at that moment.
    /// </summary>
    private static Dictionary<State,string> Messages => new()
    {
        { State.Greeting, Translation.MainPage_Hello },
        { State.SearchingForUpdates, Translation.MainPage_CheckingForUpdates },
        { State.FetchingFirmware, Translation.MainPage_DownloadingFirmware },
        { State.UpToDate, Translation.MainPage_FirmwareUpToDate },
        { State.ConnectionError, Translation.MainPage_ConnectionError },
        { State.Downloaded, Translation.MainPage_DownloadComplete },
        { State.ConnectingPedal, Translation.MainPage_ConnectingPedal },
        { State.PedalConnected, Translation.MainPage_PedalConnected },
        { State.PedalNotFound, Translation.MainPage_PedalNotFound },
        { State.UpdatingPedal, string.Empty },
        { State.UpdatingCompleted, Translation.MainPage_UpdatingCompleted },
        { State.UpdatingError, Translation.MainPage_UpdatingError },
    };

    #region Implementation of IValueConverter

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var state = (State)value!;

        // A State without an entry, such as a combined flag value, throws KeyNotFoundException.
        return Messages[state];
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var text = (string)value!;

        // First returns one matching pair, so text shared by several states yields only one of
        // them; empty text gives UpdatingPedal, and text absent from the table throws
        // InvalidOperationException.
        return Messages.First(i => i.Value == text).Key;
    }

    #endregion
}
