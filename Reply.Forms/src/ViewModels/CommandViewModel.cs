/*
 * Wraps an async delegate as a bindable command whose CanExecute is just IsEnabled. The int and
 * string constructors capture their parameter in a closure, so any parameter a binding passes to
 * Execute or ExecuteAsync is ignored. Setting IsEnabled raises CanExecuteChanged so that bound
 * controls query CanExecute again.
 */
using System;
using System.Threading.Tasks;

namespace Reply.Forms.ViewModels
{
    /// <summary>
    /// Runs an async delegate, with the parameter given here rather than the binding's; IsEnabled
    /// decides CanExecute.
    /// </summary>
    public class CommandViewModel : IAsyncCommand
    {
        private readonly Func<Task> execute;
        private bool isEnabled = true;

        public CommandViewModel(Func<Task> execute)
        {
            this.execute = execute;
        }

        public CommandViewModel(Func<int, Task> execute, int parameter) : this(() => execute(parameter))
        {
        }

        public CommandViewModel(Func<string, Task> execute, string parameter) : this(() => execute(parameter))
        {
        }

        public event EventHandler CanExecuteChanged;

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool CanExecute(object parameter)
        {
            return IsEnabled;
        }

        /// <summary>
        /// This is async void, so the caller cannot await the delegate or catch its exceptions
        /// here; use ExecuteAsync to observe them.
        /// </summary>
        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public Task ExecuteAsync(object parameter)
        {
            return execute();
        }
    }
}
