/*
 * Shows device filter choices bound to a BaseDevicesViewModel passed in by the caller, and hands
 * every selection change to that view model. The constructor binds the view model and has it
 * prepare its ordering and filter text. Tapping a list item flips its selection; checking a check
 * box or radio button reports the item bound to that control. Apply runs the view model's apply
 * command with its current Filters, then closes the popup.
 */
using NordeTor.BL.Models;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicesFilterPopup : BasePopupPage
    {
        public DevicesFilterPopup(BaseDevicesViewModel viewModel)
        {
            InitializeComponent();
            this.BindingContext = viewModel;
            viewModel.SetOrderByAndFilterText();
        }

        /// <summary>
        /// Yields null if the binding context is later replaced by an object of another type.
        /// </summary>
        public BaseDevicesViewModel ViewModel => BindingContext as BaseDevicesViewModel;

        private void ApplyClicked(object sender, System.EventArgs e)
        {
            // The view model's own Filters collection is passed back as the command parameter.
            ViewModel.ApplyFilterCommand.Execute(ViewModel.Filters);
            HideCurrentDialog();
        }

        private void ListItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(e.Item is SelectableData<Filter> selectedItem))
                return;

            // The selection is flipped before notifying, so the view model sees the new state.
            selectedItem.IsSelected = !selectedItem.IsSelected;
            ViewModel.OnFilterSelected(selectedItem);
        }

        private void CheckBoxPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (e.PropertyName == "IsChecked")
            {
                // Only a change to checked is reported; unchecking a box sends nothing to the view
                // model.
                if (checkBox.IsChecked)
                {
                    var selectedItem = checkBox.BindingContext as SelectableData<Filter>;
                    NotifyViewModel(selectedItem);
                }
            }
        }

        private void RadioButtonPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var checkBox = sender as TelnotroRadioButton;
            if (e.PropertyName == "IsChecked")
            {
                if (checkBox.IsChecked)
                {
                    var selectedItem = checkBox.BindingContext as SelectableData<Filter>;
                    NotifyViewModel(selectedItem);
                }
            }
        }

        private void NotifyViewModel(SelectableData<Filter> selectedItem)
        {
            // Controls whose binding context is not a SelectableData<Filter> are skipped here.
            if (selectedItem == null)
                return;

            ViewModel.OnFilterSelected(selectedItem);
        }
    }
}
