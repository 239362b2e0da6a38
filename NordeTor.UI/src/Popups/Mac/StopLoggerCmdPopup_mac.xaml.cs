/*
 * Mac popup page bound to a StopLoggerCmdViewModel from the LightInject container, with an
 * expected height of 300; an optional callback receiving the user's StopLoggerUserChoice is stored
 * on the view model.
 */
using LightInject;
using NordeTor.UI.Enums;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.DeviceDetails;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.Mac
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StopLoggerCmdPopup_mac : BaseMacPopupPage
    {
        /// <summary>
        /// The view model is resolved afresh on every read, so it is not cached in this page.
        /// </summary>
        private StopLoggerCmdViewModel StopLoggerCmdViewModel
        {
            get
            {
                return Bootstrapper.Container.GetInstance<StopLoggerCmdViewModel>();
            }
        }

        public StopLoggerCmdPopup_mac()
        {
            InitializeComponent();

            BindingContext = StopLoggerCmdViewModel;

            ExpectedHeight = 300;
        }

        public StopLoggerCmdPopup_mac(Action<StopLoggerUserChoice> action)
        {
            InitializeComponent();

            BindingContext = StopLoggerCmdViewModel;

            // This reads the property again, so the callback reaches the bound view model only if
            // the container returns a shared instance.
            StopLoggerCmdViewModel.UserAction = action;

            ExpectedHeight = 300;
        }
    }
}
