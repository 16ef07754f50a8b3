/*
 * Returns false only for the exact State UpdatingPedal and true for every other state, hiding
 * bound elements while the pedal is updating.
 */
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using System;
using System.Globalization;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class StatesVisibilityConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Unboxing throws if value is null or not a State.
        return !((State)value! == State.UpdatingPedal);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return null;
    }
}
