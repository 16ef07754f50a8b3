/*
 * Returns true only when the bound State equals UpdatingPedal exactly. It compares for equality
 * instead of testing a flag, so a combined value gives false.
 */
using System;
using Avalonia.Data;
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class AdvicesVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return (State)value == State.UpdatingPedal;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }
}
