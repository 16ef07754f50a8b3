/*
 * Avalonia page that loads its XAML and forwards its view model's CloseApp notification through
 * its own CloseApp event.
 */
using Avalonia.Markup.Xaml;
using SylaLix.Desktop.UI.Views.Base;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main;

public class MainPage : BaseView
{
    public delegate void CloseAppEvent();

    public event CloseAppEvent? CloseApp;

    public MainPage()
    {
        ViewModelType = typeof(MainPageViewModel);
        // The next line casts DataContext to MainPageViewModel, so it must hold one once loading
        // finishes.
        InitializeComponent();
        ((MainPageViewModel)DataContext!).CloseApp += () => { CloseApp?.Invoke(); };
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
