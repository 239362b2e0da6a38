using System;
using NordeTor.UI.Enums;
using NordeTor.UI.ViewModels.DeviceDetails;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    /// <summary>
    /// Asks whether to stop the connected logger; the navigation service binds it to the
    /// StopLoggerCmdViewModel, which hands the answer to the action given here.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StopLoggerCmdPopup : BasePopupPage
    {
        private readonly Action<StopLoggerUserChoice> _action;

        public StopLoggerCmdPopup() => InitializeComponent();

        public StopLoggerCmdPopup(Action<StopLoggerUserChoice> action)
        {
            InitializeComponent();
            _action = action;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is StopLoggerCmdViewModel viewModel)
                viewModel.UserAction = _action;
        }
    }
}
