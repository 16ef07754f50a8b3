using Avalonia.Controls;
using SylaLix.Desktop.UI.Resources;
using SylaLix.Desktop.UI.Views.Main.Pages.Main;

namespace SylaLix.Desktop.UI.Views.Main;

/// <summary>
/// The program's window: it holds the main page and closes when the page asks to.
/// </summary>
public class MainWindow : Window
{
    public MainWindow()
    {
        var page = new MainPage();
        page.CloseApp += Close;
        Title = Translation.General_AppName;
        SizeToContent = SizeToContent.WidthAndHeight;
        Content = page;
    }
}
