/*
 * Code-behind for the multiple logging interval editor. It reacts to stepper, add-button and
 * time-picker events and leaves the bookkeeping to the
 * MultipleLoggingIntervalConfigViewCellViewModel in its BindingContext. The stepper handler
 * enforces a ceiling of 35592 samples across all intervals whose sample count is visible. The add
 * handler scrolls the newly added interval into view.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Resources;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class MultipleLoggingIntervalView : ContentView
    {
        /// <summary>
        /// Null whenever the BindingContext is of a different type.
        /// </summary>
        public MultipleLoggingIntervalConfigViewCellViewModel ViewModel => BindingContext as MultipleLoggingIntervalConfigViewCellViewModel;

        public TimeSpan MaximumTime { get; private set; }

        public MultipleLoggingIntervalView()
        {
            InitializeComponent();
            // Fixed at 18 hours; nothing in this file changes it after construction.
            MaximumTime = new TimeSpan(18, 0, 0);
        }

        void OnStepperControlStepperValueChanged(object sender, StepperControlEventArgs e)
        {
            var currentTelnotroStepper = (TelnotroStepper)sender;
            var existingLoggingIntervals = loggingIntervalLayout.GetValue(BindableLayout.ItemsSourceProperty) as IEnumerable;
            const int minimumNumberOfSamples = 2;
            if (existingLoggingIntervals is ObservableCollection<LoggingIntervalData> loggingIntervals)
            {
                // Only intervals with IsNumberOfSamplesVisible count toward the total, and the
                // check below reserves room for 2 more samples.
                var existingLoggingIntervalsTotalSums = loggingIntervals.Where(c=>c.IsNumberOfSamplesVisible).Sum(c => c.NumberOfSamples);
                if (existingLoggingIntervalsTotalSums + minimumNumberOfSamples > 35592d)
                {
                    var currentLoggingIntervalData = currentTelnotroStepper.BindingContext as LoggingIntervalData;
                    BaseViewModel.DialogService.ShowMessage(AppResources.TitleMaximMumLoggingIntervalError,
                        string.Format(AppResources.MessageMaximumLoggingIntervalError, 35592d), 
                        string.Empty, AppResources.ButtonNameOk, () =>
                        {
                            // In the callback given to the dialog, the stepped interval is
                            // clamped: if the other visible intervals total 30000, it is set to
                            // 35592 - 30000 - 2 = 5590.
                            var otherLoggingIntervalsTotalNumberOfSamples = loggingIntervals.Where(c=>c != currentLoggingIntervalData && c.IsNumberOfSamplesVisible).Sum(c => c.NumberOfSamples);
                            currentLoggingIntervalData.NumberOfSamples = 35592d - 
                                                                         otherLoggingIntervalsTotalNumberOfSamples - minimumNumberOfSamples;
                            ViewModel.UpdateMaximumNumberOfSamples();

                        }, TextAlignment.Center);
                    // Returning here skips the immediate UpdateMaximumNumberOfSamples; it runs
                    // from the dialog callback instead, after the clamp.
                    return;
                }

                ViewModel.UpdateMaximumNumberOfSamples();
            }
        }

        async void OnAddLoggingIntervalClicked(object sender, EventArgs e)
        {
            ViewModel.AddLoggingIntervalCommand.Execute(null);
            //Added delay because if no delay, the stack layout will not be scrolled to the end.
            if (Device.RuntimePlatform.Equals("iOS"))
                await System.Threading.Tasks.Task.Delay(200);
            // The scroll target is the last child of the interval layout after the add command has
            // run.
            var lastLoggingInterval = loggingIntervalLayout.Children.LastOrDefault();
            await scrollView.ScrollToAsync(lastLoggingInterval, ScrollToPosition.End, true);
        }

        void TimePicker_TimeChanged(object sender, TimeSpan e)
        {
            // Only the last interval's duration is recalculated, using the view model's current
            // MaximumNumberOfSamples.
            ViewModel.TimeIntervals.Last().UpdateLoggingDuration(ViewModel.MaximumNumberOfSamples);
        }
    }
}
