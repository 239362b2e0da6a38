/*
 * A popup that passes the caller's callback to its view model, so the user's restart choice
 * reaches the code that opened it. The callback is attached whenever the binding context becomes a
 * StopLoggerCmdBtnRestartViewModel.
 */
using System;
using NordeTor.UI.Enums;
using NordeTor.UI.ViewModels.DeviceDetails;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StopLoggerCmdBtnRestartPopup : BasePopupPage
    {
        /// <summary>
        /// Null when the parameterless constructor is used, and then the view model gets a null
        /// UserAction.
        /// </summary>
        private readonly Action<StopLoggerBtnRestartUserChoice> _action;

        public StopLoggerCmdBtnRestartPopup() => InitializeComponent();

        public StopLoggerCmdBtnRestartPopup(Action<StopLoggerBtnRestartUserChoice> action)
        {
            InitializeComponent();
            this._action = action;
        }

        /// <summary>
        /// _action is assigned after InitializeComponent, so a context set during
        /// InitializeComponent would receive null here.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Bind the action to the popup's specific view model.
            if(this.BindingContext is StopLoggerCmdBtnRestartViewModel viewModel)
                viewModel.UserAction = this._action;
        }
    }
}
