/*
 * Passes the user's filter choices to a BaseDevicesViewModel taken from the BindingContext. Row
 * taps, checkbox changes and radio-button changes all send the row's SelectableData<Filter> to
 * OnFilterSelected. Apply runs ApplyFilterCommand with the view model's current Filters and then
 * navigates back. The view keeps no state of its own, so the binding context must be set before
 * any handler runs.
 */
using LightInject;
using NordeTor.BL.Models;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicesFilterPopupView : ContentView
    {
        public DevicesFilterPopupView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is read again on every access, so it follows changes to the binding context. It is
        /// null when the context is not a BaseDevicesViewModel.
        /// </summary>
        private BaseDevicesViewModel ViewModel => this.BindingContext as BaseDevicesViewModel;

        private void ApplyClicked(object sender, EventArgs e)
        {
            ViewModel.ApplyFilterCommand.Execute(ViewModel.Filters);
            // The navigation service is taken from the container when Apply is clicked.
            var service = Bootstrapper.Container.GetInstance<INavigationService>();
            service.NavigateBack();
        }

        private void ListItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = e.Item as SelectableData<Filter>;
            if (item == null)
                return;

            // The flag is flipped before the view model is notified, so the view model sees the
            // new state.
            item.IsSelected = !item.IsSelected;
            ViewModel.OnFilterSelected(item);
        }

        private void SfCheckBoxPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Unchecking sends nothing; only a change to checked reaches the view model.
            if (e.PropertyName == "IsChecked")
            {
                if (checkBox.IsChecked)
                {
                    var selectedItem = checkBox.BindingContext as SelectableData<Filter>;
                    NotifyViewModel(selectedItem);
                }
            }
        }

        private void RadioButtonPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TelnotroRadioButton radioButton = sender as TelnotroRadioButton;
            if (e.PropertyName == "IsChecked")
            {
                if (radioButton.IsChecked)
                {
                    var selectedItem = radioButton.BindingContext as SelectableData<Filter>;
                    NotifyViewModel(selectedItem);
                }
            }
        }

        private void NotifyViewModel(SelectableData<Filter> selectedItem)
        {
            // Controls whose binding context is not a SelectableData<Filter> are ignored.
            if (selectedItem == null)
                return;

            //Notify the view model
            this.ViewModel.OnFilterSelected(selectedItem);
        }
    }
}
