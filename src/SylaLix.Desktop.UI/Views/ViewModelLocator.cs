using Microsoft.Extensions.DependencyInjection;
using SylaLix.Desktop.UI.Views.Main.Pages.Main;

namespace SylaLix.Desktop.UI.Views;

/// <summary>
/// Hands the views their view models from App.Services.
/// </summary>
public class ViewModelLocator
{
    public MainPageViewModel MainPageViewModel => App.Services!.GetRequiredService<MainPageViewModel>();
}
