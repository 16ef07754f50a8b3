/*
 * A view model base whose protected constructor allows creation only through subclasses; it adds
 * nothing to ViewModelBase.
 */
using System.Reactive.Disposables;

namespace SylaLix.Desktop.UI.Views.Base;

public class PageViewModelBase : ViewModelBase
{
    protected PageViewModelBase()
    {
    }
}
