/*
 * Loads the application's XAML, then, under a classic desktop lifetime, creates the main window
 * before finishing framework startup.
 */
using System;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;

namespace SylaLix.Desktop.UI;

public partial class App : Application
{
    public static IServiceProvider? Services { get; set; }
    
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Under any other lifetime, this method assigns no main window.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow = new Views.Main.MainWindow();
        }

        base.OnFrameworkInitializationCompleted();
    }
}
