/*
 * Shows a conductivity calibration as a horizontally scrolling row of tiles, each as wide as the
 * container. The constructor stores the calibration and keeps TileWidth matched to the container's
 * width. Changing CurrentStep scrolls the row so that tile is in view. When the binding context
 * becomes an MXCTDCalibrationPopupViewModel, the stored calibration is handed to that view model's
 * Init.
 */
using NordeTor.UI.ViewModels.ConnectedServices;
using LorraVex.Devices.Calibration.Conductivity;
using System;
using Xamarin.Forms;

namespace NordeTor.UI.Popups
{
    public partial class MXCTDCalibrationPopup : BasePopupPage
    {
        public MXCTDCalibrationPopup(IConductivityCalibration calibration)
        {
            InitializeComponent();

            _calibration = calibration;
            // Each resize of the container updates TileWidth, so later step scrolls use the
            // current tile width.
            container.SizeChanged += ContainerSizeChanged;
        }

        readonly IConductivityCalibration _calibration;

        void ContainerSizeChanged(object sender, EventArgs e)
        {
            TileWidth = container.Width;
        }

        /// <summary>
        /// TileWidth defaults to 0, so a step change before the container's first resize scrolls to
        /// x = 0.
        /// </summary>
        public static readonly BindableProperty TileWidthProperty =
            BindableProperty.Create(nameof(TileWidth), typeof(double), typeof(MXCTDCalibrationPopup), (double)0, BindingMode.TwoWay);

        /// <summary>
        /// This gives the child elements access to the parent container's width
        /// </summary>
        public double TileWidth
        {
            get { return (double)GetValue(TileWidthProperty); }
            set { SetValue(TileWidthProperty, value); }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }

        public static readonly BindableProperty CurrentStepProperty =
            BindableProperty.Create(nameof(CurrentStep), typeof(int), typeof(MXCTDCalibrationPopup), default(int), BindingMode.TwoWay, propertyChanged: CurrentStepChanged);

        /// <summary>
        /// Runs only when CurrentStep's value actually changes.
        /// </summary>
        static void CurrentStepChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MXCTDCalibrationPopup).CurrentStepChanged();
        }

        public int CurrentStep
        {
            get { return (int)GetValue(CurrentStepProperty); }
            set { SetValue(CurrentStepProperty, value); }
        }

        void CurrentStepChanged()
        {
            // The scroll is queued on the UI thread, so it runs after the setter returns.
            // TileWidth and CurrentStep are read when the queued action runs, not when it is
            // queued.
            Device.BeginInvokeOnMainThread(new Action(async () =>
               {
                   var twidth = TileWidth;
                   // Tile width 300 and step 2 give x = 600, which brings the third tile into
                   // view. The vertical offset and the animation are kept.
                   await bufferScrollView.ScrollToAsync(twidth * CurrentStep, bufferScrollView.ScrollY, true);
               }));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        
            if (BindingContext is MXCTDCalibrationPopupViewModel vm)
            {
                // Init runs again each time the binding context changes to such a view model.
                // _calibration is assigned in the constructor after InitializeComponent.
                vm.Init(_calibration);
            }
        }

        void bufferScrollView_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
