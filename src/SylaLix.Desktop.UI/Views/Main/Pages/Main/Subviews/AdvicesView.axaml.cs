/*
 * Code-behind for a user control whose layout is loaded from its XAML markup when the control is
 * constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Subviews;

public class AdvicesView : UserControl
{
    public AdvicesView()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
