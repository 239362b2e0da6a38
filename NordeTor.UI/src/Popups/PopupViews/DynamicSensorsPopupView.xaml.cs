/*
 * Lets the user pick one sensor from the grouped options of a bound DynamicSensorConfig, using
 * each option's IsCheckVisible flag as the mark. Tapping an item sets its flag, and the
 * radio-button handler clears the flag on every other item. OK hides the dialog and passes the
 * first flagged SensorInfo to SensorSelectedCommand. Cancel resets the flags to match the view
 * model's SelectedSensorInfo. Setting the binding context scrolls the list to the flagged item.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration;
using static LorraVex.Sensors.SensorDefProperties;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DynamicSensorsPopupView : BasePopupView
    {
        public DynamicSensorsPopupView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If SelectedSensorInfo is null, the flags stay as the user left them and the dialog just
        /// closes.
        /// </summary>
        private async void CancelClicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as DynamicSensorConfig;

            if (viewModel.SelectedSensorInfo != null)
            {
                //Resetting the Radio buttons as the user didnt select/confirmed
                foreach (var groupedSensors in viewModel.SensorInfoGroups)
                {
                    foreach (IOptionItem sensor in groupedSensors)
                    {
                        // This flags only the items whose SID matches the stored selection,
                        // undoing any tap that was not confirmed.
                        sensor.IsCheckVisible = (sensor.Value as SensorInfo).SID.Equals(viewModel.SelectedSensorInfo.SID);
                    }
                }
            }

            await BaseViewModel.NavigationService.HideDialog();
        }

        private async void OkClicked(object sender, EventArgs e)
        {
            // The dialog is hidden before the selection is read. The command receives null when no
            // item is flagged.
            await BaseViewModel.NavigationService.HideDialog();

            var viewModel = BindingContext as DynamicSensorConfig;

            var slectedSensorInfo = GetSelectedSensorInfo(viewModel.SensorInfoGroups);

            viewModel.SensorSelectedCommand.Execute(slectedSensorInfo);
        }

        private void SensorCheckboxPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            var senseorCheckbox = sender as TelnotroRadioButton;
            var selectedSensor = senseorCheckbox.BindingContext as IOptionItem;

            var viewModel = BindingContext as DynamicSensorConfig;

            //Only for checking status
            if (args.PropertyName.Equals("IsChecked") && senseorCheckbox?.IsChecked == true)
            {
                //Select current sensor, rest other should be de-selected
                foreach (var groupedSensors in viewModel.SensorInfoGroups)
                {
                    foreach (IOptionItem sensor in groupedSensors)
                    {
                        //Not the current sensor
                        if (!selectedSensor.Equals(sensor))
                        {
                            //Have to update the local property for updating its bindable control
                            sensor.IsCheckVisible = false;
                        }
                    }
                }
            }
        }

        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext == null)
                return;

            var viewModel = BindingContext as DynamicSensorConfig;

            // Flattening the groups lets the search below cover every group, in group order.
            var sensorInfos = viewModel.SensorInfoGroups.SelectMany(s => s.ToList());

            //ScrollTo is not working on iOS, so wait to render, and then call ScrollTo
            //ListView is not scrolling even if we wait in the UIViewController
            if (Device.RuntimePlatform.Equals(Device.iOS))
                await System.Threading.Tasks.Task.Delay(200);

            // If no item is flagged, FirstOrDefault yields null and that is what ScrollTo
            // receives.
            SensorsListView.ScrollTo(sensorInfos.FirstOrDefault(s => s.IsCheckVisible),  ScrollToPosition.Center,false);
        }

        private void SensorSelected(object sender, ItemTappedEventArgs e)
        {
            // This only sets the tapped item's flag. Clearing the others relies on
            // SensorCheckboxPropertyChanged firing when the radio button becomes checked.
            if (e.Item is OptionItem selectedSensor)
                selectedSensor.IsCheckVisible = true;
        }

        /// <summary>
        /// Returns the Value of the first flagged item across all groups as a SensorInfo. The
        /// result is null if nothing is flagged or the Value is not a SensorInfo.
        /// </summary>
        private SensorInfo GetSelectedSensorInfo(ObservableCollection<SensorInfoGroup> sensorInfoGroups)
        {
            var sensorInfos = sensorInfoGroups.SelectMany(s => s.ToList());

            var slectedSensorInfo = sensorInfos.FirstOrDefault(s=>s.IsCheckVisible);

            return slectedSensorInfo?.Value as SensorInfo;
        }
    }
}
