/*
 * Turns the page State into a boolean for the main button, true when the state contains one of
 * five flags, and inverts it when the binding parameter parses as true.
 */
using Avalonia.Data.Converters;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;
using System;
using System.Globalization;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

public class MainButtonSwitchConverter : IValueConverter
{
    #region Implementation of IValueConverter

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var state = (State)value!;

        // HasFlag tests bits, so a combined State value counts as soon as it contains any one of
        // these flags, not only when it equals one exactly.
        var click = state.HasFlag(State.Greeting) ||
                    state.HasFlag(State.ConnectionError) ||
                    state.HasFlag(State.PedalConnected) ||
                    state.HasFlag(State.UpdatingCompleted) ||
                    state.HasFlag(State.UpdatingError);

        // A missing or non-boolean parameter leaves reversed false; "True" in any letter case
        // flips the result, so PedalConnected with "True" gives false.
        bool.TryParse(parameter as string, out bool reversed);

        return reversed ? !click : click;
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return null;
    }

    #endregion
}
