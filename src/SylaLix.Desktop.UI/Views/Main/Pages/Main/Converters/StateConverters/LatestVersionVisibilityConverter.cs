/*
 * Returns true when the bound State is FetchingFirmware or has a greater numeric value. The
 * comparison uses the enum's underlying numbers, not its flag bits.
 */
using System;
using Avalonia.Data.Converters;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

using Enums;

public class LatestVersionVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return (State)value >= State.FetchingFirmware;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }
}
