/*
 * Popup page that offers a full-day time range for binding and keeps its view model flagged as
 * initialising from construction until its appearing animation ends. The view-model constructor
 * sets the flag before binding, and OnAppearingAnimationEnd clears it.
 */
using System;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;

namespace NordeTor.UI.Popups
{
    public partial class StartLoggingPopup : BasePopupPage
    {
        TimeSpan _maximumTime;
        TimeSpan _minimumTime;

        public StartLoggingPopup()
        {
            InitializeComponent();

            // The bounds cover a whole day, 00:00:00 to 23:59:59.
            MaximumTime = new TimeSpan(23, 59, 59);
            MinimumTime = new TimeSpan(0, 0, 0);
        }

        public TimeSpan MaximumTime
        {
            get => _maximumTime;
            private set
            {
                _maximumTime = value;
                // With no argument, the caller's property name is raised, so bindings refresh.
                OnPropertyChanged();
            }
        }

        public TimeSpan MinimumTime
        {
            get => _minimumTime;
            private set
            {
                _minimumTime = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent and sets the bounds before the view model is
        /// attached.
        /// </summary>
        public StartLoggingPopup(ConfigViewCellViewModel Vm) : this()
        {
            (Vm as StartLoggingPopupViewModel).IsInitialising = true;

            BindingContext = Vm;
        }

        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();

            (BindingContext as StartLoggingPopupViewModel).IsInitialising = false;
        }
    }
}
