/*
 * Returns true when the bound State has any of the Downloaded, UpToDate, PedalNotFound or
 * UpdatingError flags, and can invert that result through the converter parameter.
 */
using System;
using Avalonia;
using Avalonia.Data.Converters;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

using Enums;

public class AltButtonSwitchConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        var state = (State)value;
        bool nextStep = state.HasFlag(State.Downloaded)
            || state.HasFlag(State.UpToDate)
            || state.HasFlag(State.PedalNotFound)
            || state.HasFlag(State.UpdatingError);
        // If the parameter is null, is not a string, or does not parse as "true" or "false" (in
        // any letter case), TryParse leaves reverse false and the result is not inverted.
        bool.TryParse(parameter as string, out bool reverse);
        return reverse ? !nextStep : nextStep;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }
}
