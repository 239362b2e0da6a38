/*
 * Shows the stop-logging popup for a view model and keeps that view model flagged as initialising
 * from construction until the popup's appearing animation has finished.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using System;
using NordeTor.UI.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PubSub;
using NordeTor.BL;
using NordeTor.UI.Controls.Components;

namespace NordeTor.UI.Popups
{
    public partial class StopLoggingPopup : BasePopupPage
    {
        public TimeSpan MinimumTime { get; private set; }        

        public StopLoggingPopup()
        {
            MinimumTime = new TimeSpan(0, 0, 0);
            InitializeComponent();
        }

        /// <summary>
        /// The binding context must be a StopLoggingPopupViewModel here, or the cast yields null
        /// and the flag assignment throws.
        /// </summary>
        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
            (BindingContext as StopLoggingPopupViewModel).IsInitialising = false;
        }

        /// <summary>
        /// Vm must be a StopLoggingPopupViewModel; its flag is raised before the XAML loads and
        /// before binding, so bindings see it as initialising.
        /// </summary>
        public StopLoggingPopup(ConfigViewCellViewModel Vm)
        {
           ((Vm as StopLoggingPopupViewModel)).IsInitialising = true;
            InitializeComponent();
            BindingContext = Vm;
        }
    }
}
