/*
 * Lets the user choose a sort order from SelectableData<OrderByMenuItem> rows and confirm it.
 * Tapping a row or checking its radio button hands the entry to the view model's
 * OnOrderBySelected, and OK executes OrderByCommand with SelectedOrderByItem, then navigates back.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LightInject;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.BL.Models;
using System.ComponentModel;

namespace NordeTor.UI.Popups.PopupViews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OrderbyPopupView : ContentView
{
    public OrderbyPopupView()
    {
        InitializeComponent();
    }

    BaseDevicesViewModel ViewModel => BindingContext as BaseDevicesViewModel;

    // Applies the selected ordering and closes the popup
    void OkClicked(object sender, EventArgs e)
    {
        var selectedOrderby = ViewModel.SelectedOrderByItem;
        // With nothing selected, OK leaves the popup open and skips both the command and the
        // navigation back.
        if (selectedOrderby == null) return;
        ViewModel.OrderByCommand.Execute(selectedOrderby);
        
        // The navigation service is resolved from the LightInject container at click time.
        var navService = Bootstrapper.Container.GetInstance<INavigationService>();
        navService.NavigateBack();
    }

    void ListItemTapped(object sender, ItemTappedEventArgs e)
    {
        var selectedOrderby = e.Item as SelectableData<OrderByMenuItem>;
        if (selectedOrderby == null) return;
        selectedOrderby.IsSelected = true;
        ViewModel.OnOrderBySelected(selectedOrderby);
    }
    private void OnRadioButtonPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        var radioButton = sender as TelnotroRadioButton;
        // Only a change to checked counts, so unchecking the previous option does not trigger a
        // selection.
        if (e.PropertyName == "IsChecked")
        {
            if (radioButton.IsChecked)
            {
                var data = radioButton.BindingContext as SelectableData<OrderByMenuItem>;
                if (data == null)
                {
                    return;
                }

                ViewModel.OnOrderBySelected(data);
            }
        }
    }
}
