/*
 * Hosts the odometer tiles of a dashboard widget, sizing them to the width it is given and keeping
 * the widget's values in the chosen units. OnSizeAllocated computes OdometerWidth, exposed as a
 * bindable value. A settings message naming "Units" makes the view model convert to
 * Preferences.Units on the UI thread. The settings subscription is made in the constructor and
 * removed only by Dispose.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NordeTor.UI.ViewModels.Dashboard;
using NordeTor.UI.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using System.Threading.Tasks;

namespace NordeTor.UI.Controls.Dashboard
{
    public partial class OdometerWidget : ContentView, IDisposable
    {
        #region Fields

        /// <summary>
        /// Registered under the name "OdometerWidth" and read and written through the OdometerWidth
        /// property below.
        /// </summary>
        public static BindableProperty OdometerProperty =
            BindableProperty.Create(
                propertyName: "OdometerWidth",
                returnType: typeof(double),
                declaringType: typeof(OdometerWidget),
                defaultValue: 0d,
                defaultBindingMode: BindingMode.OneWay);

        private const double _odometerPadding = 5d;

        private const double _minimumWidth = 135d;

        #endregion

        public OdometerWidget()
        {
            InitializeComponent();

            GalraLio.AppMessenger.Subscribe<ApplicationSettingsChangedMessage>(OnUnitsChanged);
        }

        private WidgetViewModel ViewModel
        {
            get => BindingContext as WidgetViewModel;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width > 0)
            {
                // Six paddings come off first; the tile count is how many 135-wide minimums fit,
                // at least one. Example: width 400 leaves 370, fits 2 tiles and gives 185 each;
                // width 300 leaves 270, which divides evenly, so the fixed 130 is used instead.
                var availableWidth = width - (_odometerPadding * 6);
                int odometersByWidth = Math.Max(1, (int)(availableWidth / _minimumWidth));

                if (availableWidth % _minimumWidth != 0)
                {
                    this.OdometerWidth = availableWidth / odometersByWidth;
                }
                else
                {
                    this.OdometerWidth = 130;
                }

            }
        }

        public double OdometerWidth
        {
            get => (double)GetValue(OdometerProperty);
            set => SetValue(OdometerProperty, value);
        }

        void OnUnitsChanged(ApplicationSettingsChangedMessage obj)
        {
            if (obj.ChangedProperty.Equals("Units"))
            {
                if (ViewModel == null) return;
                ChangeUnits();
            }
        }

        private void ChangeUnits()
        {
            // The conversion runs on the UI thread, as the view model's data updates do.
            Device.BeginInvokeOnMainThread(() =>
            {
                // ViewModel is read again inside the queued action, so a context cleared before it
                // runs is skipped.
                ViewModel?.ChangeUnits(Preferences.Units);
            });
        }

        public void Dispose()
        {
            GalraLio.AppMessenger.Unsubscribe<ApplicationSettingsChangedMessage>(OnUnitsChanged);
        }
    }
}
