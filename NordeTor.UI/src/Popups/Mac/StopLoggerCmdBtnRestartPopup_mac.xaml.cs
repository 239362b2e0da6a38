/*
 * Mac popup page bound to a StopLoggerCmdBtnRestartViewModel resolved from the LightInject
 * container, with an expected height of 300; the second constructor also stores a callback that
 * takes the user's StopLoggerBtnRestartUserChoice.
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
    public partial class StopLoggerCmdBtnRestartPopup_mac : BaseMacPopupPage
    {
        /// <summary>
        /// Each read asks the container again, so repeated reads return one object only if the
        /// registration shares a single instance.
        /// </summary>
        private StopLoggerCmdBtnRestartViewModel StopLoggerCmdBtnRestartViewModel
        {
            get
            {
                return Bootstrapper.Container.GetInstance<StopLoggerCmdBtnRestartViewModel>();
            }
        }

        public StopLoggerCmdBtnRestartPopup_mac()
        {
            InitializeComponent();

            BindingContext = StopLoggerCmdBtnRestartViewModel;

            ExpectedHeight = 300;
        }

        public StopLoggerCmdBtnRestartPopup_mac(Action<StopLoggerBtnRestartUserChoice> action)
        {
            ExpectedHeight = 300;

            InitializeComponent();

            BindingContext = StopLoggerCmdBtnRestartViewModel;

            // This is a second container lookup, so the action lands on the bound view model only
            // when the container returns the same instance.
            StopLoggerCmdBtnRestartViewModel.UserAction = action;
        }
    }
}
