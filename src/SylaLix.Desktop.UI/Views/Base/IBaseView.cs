using System;

namespace SylaLix.Desktop.UI.Views.Base;

/// <summary>
/// A view that takes its view model, of the type it names, from App.Services.
/// </summary>
public interface IBaseView<out T> where T : ViewModelBase
{
    T TypedViewModel { get; }
    Type ViewModelType { set; }
}
