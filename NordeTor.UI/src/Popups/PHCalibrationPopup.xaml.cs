/*
 * Shows a pH calibration as a row of step tiles in a horizontal scroll view and keeps the current
 * step scrolled into view. The constructor stores the calibration, and OnBindingContextChanged
 * later hands it to a PHCalibrationPopupViewModel, then swaps the lazy-loading placeholder for the
 * calibration container. The scroll view's width sets TileWidth, and CurrentStep together with
 * TileWidth or the page width sets the scroll offset on each step change or resize.
 */
using Rg.Plugins.Popup.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using LorraVex.Devices.Calibration;
using LorraVex.Devices.Calibration.pH;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class PHCalibrationPopup : BasePopupPage
    {
        /// <summary>
        /// Kept from the constructor until a matching view model arrives as binding context.
        /// </summary>
        readonly ICalibration calibration;

        public PHCalibrationPopup(ICalibration calibration)
        {
            InitializeComponent();

            this.calibration = calibration;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
        }

        public double TileWidth
        {
            get { return (double)GetValue(TileWidthProperty); }
            set { SetValue(TileWidthProperty, value); }
        }
        /// <summary>
        /// Defaults to 0 until the scroll view has been measured.
        /// </summary>
        public static readonly BindableProperty TileWidthProperty = BindableProperty.Create("TileWidth", typeof(double), typeof(PHCalibrationPopup), (double)0);


        /// <summary>
        /// Static callback required by BindableProperty; it forwards to the instance method of the
        /// same name.
        /// </summary>
        static void CurrentStepChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as PHCalibrationPopup).CurrentStepChanged();
        }

        public int CurrentStep
        {
            get { return (int)GetValue(CurrentStepProperty); }
            set { SetValue(CurrentStepProperty, value); }
        }
        public static readonly BindableProperty CurrentStepProperty = BindableProperty.Create("CurrentStep", typeof(int), typeof(PHCalibrationPopup), 0, propertyChanged: CurrentStepChanged);

        /// <summary>
        /// On UWP each tile is TileWidth plus a 20 gap, so TileWidth 300 at step 2 scrolls to 640;
        /// elsewhere one page width per step, so Width 400 at step 2 scrolls to 800.
        /// </summary>
        void CurrentStepChanged()
        {
            if (Device.RuntimePlatform == "UWP")
                bufferScrollView.ScrollToAsync((TileWidth + 20) * CurrentStep, bufferScrollView.ScrollY, true);
            else
                bufferScrollView.ScrollToAsync(Width * CurrentStep, bufferScrollView.ScrollY, true);
        }

        void StackLayout_SizeChanged(object sender, System.EventArgs e)
        {
            var sl = (StackLayout)sender;
            var temp = (Label)sl.FindByName("tempLabel");
            var mv = (Label)sl.FindByName("currentMvLabel");
            var ph = (Label)sl.FindByName("currentBufferPhLabel");
            // Below 180 high the labels sit side by side at size 40; otherwise they stack at size
            // 50.
            if (sl.Height < 180)
            {
                sl.Orientation = StackOrientation.Horizontal;
                temp.FontSize = 40;
                mv.FontSize = 40;
                ph.FontSize = 40;
            }
            else
            {
                sl.Orientation = StackOrientation.Vertical;
                temp.FontSize = 50;
                mv.FontSize = 50;
                ph.FontSize = 50;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Any other binding context leaves the placeholder showing and the calibration unused.
            if (this.BindingContext is ViewModels.ConnectedServices.PHCalibrationPopupViewModel ph)
            {
                ph.Init(calibration);

                calibrationContainer.IsVisible = true;
                initialContainerForLazyLoading.IsVisible = false;
            }
        }

        void bufferScrollView_SizeChanged(object sender, System.EventArgs e)
        {
            // After a resize, jump without animation to the current step so it stays aligned to
            // the new size.
            if (Device.RuntimePlatform == "UWP")
                bufferScrollView.ScrollToAsync((TileWidth + 20) * CurrentStep, bufferScrollView.ScrollY, false);
            else
                bufferScrollView.ScrollToAsync(Width * CurrentStep, bufferScrollView.ScrollY, false);
        }

        void bufferScrollView_SizeChanged_1(object sender, System.EventArgs e)
        {
            var sv = (Controls.Components.OnsetScrollView)sender;
            // A width of 0 or less is skipped, so an unmeasured scroll view does not set
            // TileWidth.
            if (sv.Width > 0)
                TileWidth = sv.Width - 20;
        }
    }
}
