/*
 * Returns true only when the page State is exactly UpdatingCompleted, so a bound element shows
 * only after an update has completed.
 */
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using System;
using System.Globalization;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class PedalVersionVisibilityConverter : IValueConverter
{
    #region Implementation of IValueConverter

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // This uses equality rather than HasFlag, so a combined value that contains
        // UpdatingCompleted alongside other flags gives false.
        return ((State)value!) == State.UpdatingCompleted;
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return null;
    }

    #endregion
}
