/*
 * Adapts plain delegates to ICommand for bindings.
 */
using System;
using System.Windows.Input;

namespace NordeTor.UI.Utilities
{
    /// <summary>
    /// ICommand over a delegate taking the command parameter, with an optional CanExecute test.
    /// </summary>
    public class Command : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public Command(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>
        /// The chained constructor gets a non-null lambda, so it cannot catch a null execute; this
        /// check does.
        /// </summary>
        public Command(Action execute, Func<bool> canExecute = null)
            : this(o => execute(), canExecute == null ? null : o => canExecute())
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
        }

        /// <summary>
        /// No test means the command can always run.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => _execute(parameter);

        /// <summary>
        /// The only place CanExecuteChanged fires; call it when the test may give a new answer, or
        /// bound controls keep the old state.
        /// </summary>
        public void ChangeCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
