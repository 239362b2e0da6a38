/*
 * Code-behind for a popup where the user picks a water density, its units and a reference water
 * level unit, or types a density by hand. Each option tap handler puts a check mark on every
 * option whose Value matches the tapped row, clears the rest, then runs the matching view model
 * command with no parameter. Focusing the manual entry switches the view model to manual density
 * and clears the preset density checks. Tapping the manual radio button only focuses that entry,
 * so the same focus handler does the switch.
 */
using LightInject;
using System;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WaterParametersPopup : BasePopupPage
    {

        /// <summary>
        /// The handlers below read this binding context as WaterParameterPopupViewModel.
        /// </summary>
        public WaterParametersPopup(ViewModels.ConfigViewCellViewModel Vm)
        {
            InitializeComponent();
            BindingContext = Vm;
            
        }

        /// <summary>
        /// Leaves the binding context unset, so it must be assigned before any handler runs.
        /// </summary>
        public WaterParametersPopup()
        {
            InitializeComponent();
        }

        void OnWaterParameterInfoapped(object sender, EventArgs e)
        {
            // The service is resolved from the container on each tap, and the returned task is not
            // awaited.
            var nav = Bootstrapper.Container.GetInstance<INavigationService>();
            nav.NavigateToAsync("WaterParameterInfoPopup", DisplayType.Popup, null);

        }

        void Entry_Focused(object sender, FocusEventArgs e)
        {
            var vm = BindingContext as WaterParameterPopupViewModel;
            vm.IsManualWaterDensity = true;
            
            // Clearing every preset check leaves the manual entry as the only visible choice.
            foreach(IOptionItem item in vm.WaterDensities)
            {
                item.IsCheckVisible = false;
            }
        }

        private void OnManualWaterDensityRadioButtonTapped(object sender, EventArgs e)
        {
            // Focusing raises Entry_Focused, which sets manual density mode.
            manualEntry.Focus();
        }

        private void OnReferenceWaterLevelEntryUnfocused(object sender, FocusEventArgs e)
        {
            var entry = (Entry)sender;
            // On losing focus, an empty entry gets zero written in the view model's decimal
            // format, for example "0.00" if that format were "F2".
            if (string.IsNullOrEmpty(entry.Text))
            {
                var vm = BindingContext as WaterParameterPopupViewModel;
                entry.Text = (0f).ToString(vm.GetDecimalFormatForReferenceWaterLevel());
            }
        }

        private void OnReferenceLevelUnitsTapped(object sender, EventArgs e)
        {
            var item = ((StackLayout)sender).BindingContext as OptionItem;

            var items = BindableLayout.GetItemsSource(optionsSelectUnits);
            // With no items source on the layout, nothing changes and the command is not run.
            if (items == null) return;

            var options = items as System.Collections.ObjectModel.ObservableCollection<IOptionItem>;
            // Matching is by Value, so each option with the tapped value is checked and all others
            // cleared.
            foreach (IOptionItem option in options)
                option.IsCheckVisible = option.Value == item.Value;

            var vm = BindingContext as WaterParameterPopupViewModel;
            vm.ReferenceWaterLevelUnitSelectedCommand.Execute(null);
        }

        private void OnWaterDensitiesTapped(object sender, EventArgs e)
        {
            var item = ((StackLayout)sender).BindingContext as OptionItem;

            var items = BindableLayout.GetItemsSource(optionSelectDensity);
            if (items == null) return;

            var options = items as System.Collections.ObjectModel.ObservableCollection<IOptionItem>;
            // Same selection pattern as the units handler, applied to the density list.
            foreach (IOptionItem option in options)
                option.IsCheckVisible = option.Value == item.Value;

            var vm = BindingContext as WaterParameterPopupViewModel;
            vm.WaterDensitySelectedCommand.Execute(null);
        }

        private void OnWaterDensityUnitsTapped(object sender, EventArgs e)
        {
            var item = ((StackLayout)sender).BindingContext as OptionItem;

            var items = BindableLayout.GetItemsSource(optionsSelectWaterDensityUnits);
            if (items == null) return;

            var options = items as System.Collections.ObjectModel.ObservableCollection<IOptionItem>;
            // Same selection pattern, applied to the density unit list.
            foreach (IOptionItem option in options)
                option.IsCheckVisible = option.Value == item.Value;

            var vm = BindingContext as WaterParameterPopupViewModel;
            vm.WaterDensityUnitSelectedCommand.Execute(null);
        }

        
    }
}
