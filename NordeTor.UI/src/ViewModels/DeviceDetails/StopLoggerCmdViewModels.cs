using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NordeTor.UI.Enums;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.ViewModels.DeviceDetails
{
    /// <summary>
    /// The stop-logging question: each button closes the popup and hands the choice to UserAction,
    /// which the popup sets for the caller.
    /// </summary>
    public class StopLoggerCmdViewModel : BaseViewModel
    {
        public StopLoggerCmdViewModel()
        {
            StopLoggerCommand = new AsyncCommand(() => Choose(StopLoggerUserChoice.Stop));
            CancelCommand = new AsyncCommand(() => Choose(StopLoggerUserChoice.Cancel));
        }

        public Action<StopLoggerUserChoice> UserAction { get; set; }
        public ICommand StopLoggerCommand { get; }
        public ICommand CancelCommand { get; }

        private async Task Choose(StopLoggerUserChoice choice)
        {
            await HideDialog();
            UserAction?.Invoke(choice);
        }
    }

    /// <summary>
    /// The stop-or-pause question for a logger that its button can restart: each button closes the
    /// popup and hands the choice to UserAction.
    /// </summary>
    public class StopLoggerCmdBtnRestartViewModel : BaseViewModel
    {
        public StopLoggerCmdBtnRestartViewModel()
        {
            StopLoggerCommand = new AsyncCommand(() => Choose(StopLoggerBtnRestartUserChoice.Stop));
            PauseLoggerCommand = new AsyncCommand(() => Choose(StopLoggerBtnRestartUserChoice.Pause));
            CancelCommand = new AsyncCommand(() => Choose(StopLoggerBtnRestartUserChoice.Cancel));
        }

        public Action<StopLoggerBtnRestartUserChoice> UserAction { get; set; }
        public ICommand StopLoggerCommand { get; }
        public ICommand PauseLoggerCommand { get; }
        public ICommand CancelCommand { get; }

        private async Task Choose(StopLoggerBtnRestartUserChoice choice)
        {
            await HideDialog();
            UserAction?.Invoke(choice);
        }
    }
}
