/*
 * Avalonia control that resolves its view model from the app's service container when
 * ViewModelType is set, and requires that view model to be a PageViewModelBase.
 */
using Avalonia.Controls;
using System;

namespace SylaLix.Desktop.UI.Views.Base;

public class BaseView : UserControl, IBaseView<ViewModelBase>
{
    public ViewModelBase TypedViewModel => (ViewModelBase)DataContext!;

    public Type ViewModelType
    {
        set
        {
            if (value == null) throw new Exception($"Couldn't locate ViewModel of type {value}");

            // GetService returns null for an unregistered type, which the check below rejects with
            // an exception.
            DataContext = App.Services.GetService(value);

            // DataContext is already assigned before this check runs.
            if (DataContext is not PageViewModelBase)
                throw new Exception("Data context should inherit from PageViewModelBase");
        }
    }
}
