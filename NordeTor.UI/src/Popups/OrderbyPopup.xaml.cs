/*
 * Popup for choosing how a devices view model orders its items. Tapping a list item or checking a
 * radio button passes that option to OnOrderBySelected, and OK runs OrderByCommand with the view
 * model's SelectedOrderByItem and then closes.
 */
using System;
using NordeTor.BL.Models;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderbyPopup : BasePopupPage
    {
        /// <summary>
        /// Yields null whenever BindingContext is not a BaseDevicesViewModel, so the handlers rely
        /// on the constructor's assignment.
        /// </summary>
        public BaseDevicesViewModel ViewModel => BindingContext as BaseDevicesViewModel;

        public OrderbyPopup(BaseDevicesViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
            // Must follow the BindingContext assignment, because ViewModel reads it.
            ViewModel.SetOrderByAndFilterText();
        }

        private void OkClicked(object sender, EventArgs e)
        {
            var selectedOrderBy = ViewModel.SelectedOrderByItem;

            // With nothing selected, OK does nothing and the popup stays open.
            if (selectedOrderBy == null)
                return;

            ViewModel.OrderByCommand.Execute(selectedOrderBy);
            HideCurrentDialog();
        }

        private void ListItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(e.Item is SelectableData<OrderByMenuItem> order))
                return;

            order.IsSelected = true;
            ViewModel.OnOrderBySelected(order);
        }

        private void OnRadioButtonPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var radioButton = sender as TelnotroRadioButton;

            if (e.PropertyName == nameof(radioButton.IsChecked))
            {
                // Unchecking is ignored, so only the newly checked button reports a selection.
                if (radioButton.IsChecked)
                {
                    if (!(radioButton.BindingContext is SelectableData<OrderByMenuItem> order))
                    {
                        return;
                    }

                    ViewModel.OnOrderBySelected(order);
                }
            }
        }
    }

}
