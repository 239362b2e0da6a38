/*
 * Shows a popup listing grouped sensor options as single-choice radio items, where each item's
 * IsCheckVisible flag marks the choice. Setting ViewModel also sets BindingContext, and the
 * binding-context handler then scrolls the list to the first checked item. On UWP the view model
 * and list source are attached later on the main thread, after short delays. OK closes the popup
 * and passes the first checked SensorInfo to SensorSelectedCommand. Cancel resets the check marks
 * to the view model's SelectedSensorInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Sensors;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DynamicSensorsPopup : BasePopupPage
    {
        private DynamicSensorConfig _viewModel;

        public DynamicSensorsPopup(DynamicSensorConfig viewModel)
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.UWP)
            {
                // The list starts empty here and is filled after the 100 ms delay below, which is
                // the only place the source is set on UWP.
                SensorsListView.ItemsSource = null;
                // UWP platform is slower and task flow breaking to render ui.
                Task.Run(async () =>
                {
                    // Invoke view models later so ui can run smoothly
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        ViewModel = viewModel;
                        await Task.Delay(100);
                        SensorsListView.ItemsSource = ViewModel.SensorInfoGroups;

                        await Task.Delay(200);
                        // Scroll to active sensor.
                        var sensorInfos = viewModel.SensorInfoGroups.SelectMany(s => s.ToList());
                        // The scroll is done here on UWP as well, after a further 200 ms, so the
                        // list has time to fill first.
                        SensorsListView.ScrollTo(sensorInfos.FirstOrDefault(s => s.IsCheckVisible),
                            ScrollToPosition.Center, false);
                    });
                });
            }
            else
            {
                ViewModel = viewModel;
            }
        }

        public DynamicSensorConfig ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                // Changing BindingContext runs OnBindingContextChanged, which scrolls to the
                // checked item.
                BindingContext = value;
            }
        }

        private async void CancelClicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as DynamicSensorConfig;
            // Edits are undone by re-checking only the item whose SID matches the stored
            // selection; if nothing was selected before, the edited check marks stay as they are.
            if (viewModel.SelectedSensorInfo != null)
            {
                foreach (var groupedSensors in viewModel.SensorInfoGroups)
                foreach (var sensor in groupedSensors)
                    sensor.IsCheckVisible = (sensor.Value as SensorDefProperties.SensorInfo)
                        .SID.Equals(viewModel.SelectedSensorInfo.SID);
            }

            await HideCurrentDialog();
        }

        private async void OkClicked(object sender, EventArgs e)
        {
            // The dialog is hidden before the command runs; if no item is checked, the command
            // gets null.
            await HideCurrentDialog();
            var viewModel = BindingContext as DynamicSensorConfig;
            var slectedSensorInfo = GetSelectedSensorInfo(viewModel.SensorInfoGroups);
            viewModel.SensorSelectedCommand.Execute(slectedSensorInfo);
        }

        private void SensorCheckboxPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            var button = sender as TelnotroRadioButton;
            var selectedSensor = button.BindingContext as IOptionItem;
            var viewModel = BindingContext as DynamicSensorConfig;
            // Only a change to IsChecked that turns a button on matters; it clears every other
            // item in all groups, so at most one item stays checked across groups.
            if (args.PropertyName.Equals("IsChecked"))
                if (button?.IsChecked == true)
                    foreach (var sensors in viewModel.SensorInfoGroups)
                    foreach (var sensor in sensors)
                    {
                        if (selectedSensor.Equals(sensor)) continue;
                        sensor.IsCheckVisible = false;
                    }
        }

        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A null context, such as after clearing, has nothing to scroll to.
            if (BindingContext == null)
            {
                return;
            }

            var viewModel = BindingContext as DynamicSensorConfig;
            var sensorInfos = viewModel.SensorInfoGroups.SelectMany(s => s.ToList());
            // On iOS the scroll waits 200 ms.
            if (Device.RuntimePlatform.Equals("iOS")) await Task.Delay(200);
            SensorsListView.ScrollTo(sensorInfos.FirstOrDefault(s => s.IsCheckVisible), ScrollToPosition.Center, false);
        }

        private void SensorSelected(object sender, ItemTappedEventArgs e)
        {
            // Tapping a row only marks it; clearing the others happens in
            // SensorCheckboxPropertyChanged.
            if (!(e.Item is OptionItem clickedItem)) return;
            clickedItem.IsCheckVisible = true;
        }

        private SensorDefProperties.SensorInfo GetSelectedSensorInfo(
            IEnumerable<SensorInfoGroup> sensorInfoGroups)
        {
            // Takes the first checked item, following group and item order; gives null if none is
            // checked or its Value is not a SensorInfo.
            var slectedSensor =
                sensorInfoGroups.SelectMany(s => s.ToList()).FirstOrDefault(s => s.IsCheckVisible)?.Value as
                    SensorDefProperties.SensorInfo;
            return slectedSensor;
        }
    }
}
