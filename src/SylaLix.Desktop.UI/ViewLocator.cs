using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using SylaLix.Desktop.UI.Views.Base;

namespace SylaLix.Desktop.UI;

/// <summary>
/// Shows a view model with the view named like it without "ViewModel": MainPageViewModel with MainPage.
/// </summary>
public class ViewLocator : IDataTemplate
{
    public Control Build(object data)
    {
        var name = data!.GetType().FullName!.Replace("ViewModel", string.Empty);
        var type = Type.GetType(name);
        return type != null ? (Control)Activator.CreateInstance(type)! : new TextBlock { Text = "Not found: " + name };
    }

    public bool Match(object data) => data is ViewModelBase;
}
