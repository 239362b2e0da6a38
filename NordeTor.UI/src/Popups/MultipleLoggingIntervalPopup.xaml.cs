/*
 * Backs a popup for editing several logging intervals, each bound to a LoggingIntervalData item
 * shown in loggingIntervalLayout. Stepper changes are checked against a cap of 35592 samples over
 * all visible intervals; past it, a message is shown and the stepped interval is cut back once the
 * user confirms. The add button runs the view model's add command and then scrolls to the last
 * row. Time picker changes recompute the last interval's duration from the view model's maximum
 * sample count.
 */
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Resources;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultipleLoggingIntervalPopup : BasePopupPage
    {
        /// <summary>
        /// Both constructors set this to 18 hours, and only this class can change it.
        /// </summary>
        public TimeSpan MaximumTime { get; private set; }

        public MultipleLoggingIntervalPopup()
        {
            // max possible time
            MaximumTime = new TimeSpan(18, 0, 0);

            InitializeComponent();
        }

        public MultipleLoggingIntervalPopup(ConfigViewCellViewModel Vm)
        {
            // max possible time
            MaximumTime = new TimeSpan(18, 0, 0);

            InitializeComponent();

            // Every handler reads the view model through GetViewModel, which gives null unless
            // this context is a MultipleLoggingIntervalConfigViewCellViewModel.
            BindingContext = Vm;
        }

        /// <summary>
        /// Step control is having a fixed minimum of 2
        /// </summary>
        private void OnStepperControlStepperValueChanged(object sender, StepperControlEventArgs e)
        {
            TelnotroStepper onsetStepper = (TelnotroStepper)sender;

            var itemArray = BindableLayout.GetItemsSource(loggingIntervalLayout);

            var minimumNumberOfSamples = 2;

            const double maximumNumberOfSamples = 35592;

            if (itemArray != null)
            {
                if (itemArray is ObservableCollection<LoggingIntervalData> loggingIntervals)
                {
                    MultipleLoggingIntervalConfigViewCellViewModel viewModel = GetViewModel();

                    // Sums the samples of every visible interval, including the one whose stepper
                    // fired.
                    var totalNumberOfSamplesWithoutCurrentLoggingInterval = loggingIntervals.Where(c => c.IsNumberOfSamplesVisible).Sum(c => c.NumberOfSamples);

                    // Example: a visible total of 35591 plus the minimum of 2 gives 35593, which
                    // is over 35592, so the message appears.
                    if (totalNumberOfSamplesWithoutCurrentLoggingInterval + minimumNumberOfSamples > maximumNumberOfSamples)
                    {
                        var currentLoggingIntervalData = onsetStepper.BindingContext as LoggingIntervalData;

                        BaseViewModel.DialogService.ShowMessage(AppResources.TitleMaximMumLoggingIntervalError, string.Format(AppResources.MessageMaximumLoggingIntervalError, maximumNumberOfSamples), string.Empty, AppResources.ButtonNameOk, () =>
                        {
                            var totalOtherThanCurrentNumberOfSamples = loggingIntervals.Where(c => c != currentLoggingIntervalData && c.IsNumberOfSamplesVisible).Sum(c => c.NumberOfSamples);

                            // Runs only after OK. Other intervals totalling 30000 give 35592 -
                            // 30000 - 2 = 5590 for the current one.
                            currentLoggingIntervalData.NumberOfSamples = maximumNumberOfSamples - totalOtherThanCurrentNumberOfSamples - minimumNumberOfSamples; //Getting us back 2;

                            viewModel.UpdateMaximumNumberOfSamples();
                        }, TextAlignment.Center);
                    }
                    else
                    {
                        // Under the cap, the maximum is refreshed at once, with no message.
                        viewModel.UpdateMaximumNumberOfSamples();
                    }
                }
            }
        }

        private async void OnAddLoggingIntervalClicked(object sender, EventArgs e)
        {
            var viewModel = GetViewModel();

            viewModel.AddLoggingIntervalCommand.Execute(null);

            if (Device.RuntimePlatform.Equals(Device.iOS))
            {
                // On iOS only, waits 200 ms after the add command before the layout's children are
                // read.
                await Task.Delay(200);
            }

            // This is null when the layout has no children.
            View lastLoggingInterval = loggingIntervalLayout.Children.LastOrDefault();

            await scrollView.ScrollToAsync(lastLoggingInterval, ScrollToPosition.End, true);
        }

        private void TimePicker_TimeChanged(object sender, TimeSpan e)
        {   
            var viewModel = GetViewModel();

            // Last throws if TimeIntervals is empty, so at least one interval must exist.
            var lastLoggingInterval = viewModel.TimeIntervals.Last();

            lastLoggingInterval.UpdateLoggingDuration(viewModel.MaximumNumberOfSamples);
        }

        private MultipleLoggingIntervalConfigViewCellViewModel GetViewModel()
        {
            return BindingContext as MultipleLoggingIntervalConfigViewCellViewModel;
        }
    }
}
