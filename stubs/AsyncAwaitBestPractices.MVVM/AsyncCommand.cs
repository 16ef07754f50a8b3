// Stand-in for the AsyncAwaitBestPractices.MVVM package, which NuGet here does not serve: the
// command type the view models hand to their buttons, running its task when it executes.
using System.Windows.Input;

namespace AsyncAwaitBestPractices.MVVM;

public interface IAsyncCommand : ICommand
{
    Task ExecuteAsync();
}

public class AsyncCommand : IAsyncCommand
{
    private readonly Func<Task> _execute;

    public AsyncCommand(Func<Task> execute)
    {
        _execute = execute;
    }

    /// <summary>
    /// The command can always run, so this never fires.
    /// </summary>
    public event EventHandler CanExecuteChanged
    {
        add { }
        remove { }
    }

    public bool CanExecute(object parameter) => true;

    public Task ExecuteAsync() => _execute();

    public async void Execute(object parameter) => await ExecuteAsync();
}
