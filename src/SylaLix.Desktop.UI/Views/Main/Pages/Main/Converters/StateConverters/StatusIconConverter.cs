/*
 * Turns the page State into the asset path of the status icon by looking up an icon name and
 * inserting it into the /Assets/Images SVG pattern.
 */
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class StatusIconConverter : IValueConverter
{
    private static string Pattern => "/Assets/Images/{0}.svg";

    /// <summary>
    /// As an expression-bodied property, this builds a new dictionary on every access, so once per
    /// Convert call; several states share an icon, e.g. PedalNotFound and UpdatingError both use
    /// Plug.
    /// </summary>
    private static Dictionary<State, string> IconNames => new()
    {
        { State.Greeting, "PressToSearch" },
        { State.SearchingForUpdates, "Searching" },
        { State.UpToDate, "UpToDate" },
        { State.FetchingFirmware, "Downloading" },
        { State.ConnectionError, "NoInternet" },
        { State.Downloaded, "Complete" },
        { State.ConnectingPedal, "PlugInDisconnected" },
        { State.PedalConnected, "PlugInConnected" },
        { State.PedalNotFound, "Plug" },
        { State.UpdatingPedal, string.Empty },
        { State.UpdatingCompleted, "Complete" },
        { State.UpdatingError, "Plug" },
    };


    #region Implementation of IValueConverter

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var state = (State)value!;
        // A State without an entry, such as a combined flag value, throws KeyNotFoundException
        // here.
        var iconName = IconNames[state];

        // For example, SearchingForUpdates gives "/Assets/Images/Searching.svg", while
        // UpdatingPedal, with an empty name, gives "/Assets/Images/.svg".
        return string.Format(Pattern, iconName);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return null;
    }

    #endregion
}
