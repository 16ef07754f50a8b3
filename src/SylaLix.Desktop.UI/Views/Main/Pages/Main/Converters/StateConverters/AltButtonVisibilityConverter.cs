/*
 * Returns true when the bound State carries any of seven flags: Downloaded, UpToDate,
 * ConnectingPedal, PedalNotFound, PedalConnected, UpdatingPedal or UpdatingError. ConvertBack
 * returns null.
 */
using System;
using Avalonia.Data.Converters;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters.StateConverters;

using Enums;

public class AltButtonVisibilityConverter : IValueConverter
   {
       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
       {
           var state = (State)value;
           // HasFlag(X) is true when every bit of X is also set in state, so a combined value
           // passes if any one of these tests matches.
           return state.HasFlag(State.Downloaded)
               || state.HasFlag(State.UpToDate)
               || state.HasFlag(State.ConnectingPedal)
               || state.HasFlag(State.PedalNotFound)
               || state.HasFlag(State.PedalConnected)
               || state.HasFlag(State.UpdatingPedal)
               || state.HasFlag(State.UpdatingError);
       }
   
       public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
       {
           return null;
       }
   }
