/*
 * A ReactiveObject base that gives view models empty virtual hooks for page appearing and
 * disappearing, for subclasses to override.
 */
using ReactiveUI;

namespace SylaLix.Desktop.UI.Views.Base;
public class ViewModelBase : ReactiveObject
{
    public virtual void OnPageAppearing()
    {
    }

    public virtual void OnPageDisappearing()
    {
    }
}
