/*
 * Lets the user pick one sensor range from the view model's SensorRanges, using each option's
 * IsCheckVisible flag as the single selection marker. Radio-button changes, list taps and row taps
 * each clear the flag on every option and then set it on the chosen one. OK closes the popup and
 * sends the flagged option's range to SensorRangeSelectedCommand, while Cancel hands
 * SelectedRangeIndex back to the view model instead.
 */
namespace NordeTor.UI.Popups
{
    using static LorraVex.Sensors.SensorDefProperties;
    using NordeTor.UI.Controls.Components;
    using NordeTor.UI.Models.Options;
    using NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SensorRangesPopup : BasePopupPage
    {
        public SensorRangesPopup(DynamicSensorConfig viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        private async void CancelClicked(object sender, EventArgs e)
        {
            var vm = BindingContext as DynamicSensorConfig;
            // Cancel never runs SensorRangeSelectedCommand, so flags changed in the popup are not
            // sent on this path.
            vm.SetSelectedRangeOption(vm.SelectedRangeIndex);

            await HideCurrentDialog();
        }

        private async void OkClicked(object sender, EventArgs e)
        {
            await HideCurrentDialog();

            var vm = BindingContext as DynamicSensorConfig;
            // The popup is already hidden here, so with no flagged option it simply closes without
            // executing the command.
            var selectedRangeOption = vm.SensorRanges.FirstOrDefault(r => r.IsCheckVisible);
            if (selectedRangeOption == null)
                return;

            // A Value that is not a SensorRange becomes null through the as cast and is still
            // passed to the command.
            var selectedRange = selectedRangeOption.Value as SensorInfo.SensorRange;
            vm.SensorRangeSelectedCommand.Execute(selectedRange);
        }

        private void SensorRangeCheckboxPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var checkbox = sender as TelnotroRadioButton;
            var selectedOption = checkbox.BindingContext as IOptionItem;
            var vm = BindingContext as DynamicSensorConfig;

            if (args.PropertyName.Equals("IsChecked"))
            {
                // Unchecking a button does nothing, so the old flag stays set until another option
                // is checked.
                if (checkbox.IsChecked)
                {
                    foreach(var option in vm.SensorRanges)
                    {
                        option.IsCheckVisible = false;
                    }

                    selectedOption.IsCheckVisible = true;
                }
            }
        }

        private void SensorRangeSelected(object sender, ItemTappedEventArgs e)
        {
            if (!(e.Item is OptionItem option))
                return;

            var vm = BindingContext as DynamicSensorConfig;
            foreach (var range in vm.SensorRanges)
            {
                range.IsCheckVisible = false;
            }

            option.IsCheckVisible = true;
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (!(((Grid)sender).BindingContext is OptionItem option))
                return;

            // Only a non-empty List<IOptionItem> source is updated; any other collection type
            // leaves every flag as it was.
            if (!(sensorRangesListView.ItemsSource is List<IOptionItem> source) || !source.Any())
                return;

            foreach (var item in source)
            {
                if (option.Equals(item))
                {
                    item.IsCheckVisible = true;
                }
                else
                    item.IsCheckVisible = false;
            }
        }
    }
}
