/*
 * Code-behind for a file picker popup that forwards the user's choice to
 * FilePickerPopupViewModel.FileSelectedHandler in its BindingContext.
 */
using System;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NordeTor.UI.ViewModels.ConfigViewModels;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class FilePickerView : ContentView
    {
        public FilePickerView()
        {
            InitializeComponent();
        }

        async void CloseClicked(object sender, EventArgs e)
        {
            // Closing goes through the same handler as a selection, with null passed as the item.
            await (BindingContext as FilePickerPopupViewModel).FileSelectedHandler(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await (BindingContext as FilePickerPopupViewModel).FileSelectedHandler(e.Item);
        }
    }
}
