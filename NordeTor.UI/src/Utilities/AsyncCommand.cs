using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NordeTor.UI.Utilities
{
    /// <summary>
    /// ICommand that runs an asynchronous method; it cannot run again while a run is in progress,
    /// and a failure is logged instead of being lost.
    /// </summary>
    public class AsyncCommand : ICommand
    {
        private readonly Func<Task> _execute;
        private bool _isExecuting;

        public event EventHandler CanExecuteChanged;

        public AsyncCommand(Func<Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public bool CanExecute(object parameter) => !_isExecuting;

        public async Task ExecuteAsync()
        {
            _isExecuting = true;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            try
            {
                await _execute();
            }
            finally
            {
                _isExecuting = false;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Execute(object parameter)
        {
            CommandUtility.SafeFireAndForget(ExecuteAsync(), null, true);
        }
    }
}
