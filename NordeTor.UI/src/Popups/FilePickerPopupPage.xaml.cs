/*
 * Code-behind for a popup that picks a file: the close button and tapping a list item both hand
 * off to the bound view model's FileSelectedHandler, which is started without being awaited.
 */
using System;
using Xamarin.Forms;

using NordeTor.UI.ViewModels;

using NordeTor.UI.Utilities;

using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilePickerPopupPage : BasePopupPage
    {
        public FilePickerPopupPage()
        {
            InitializeComponent();
        }

        void CloseClicked(object sender, EventArgs e)
        {
            // Closing passes null where a tap passes the tapped item, so the handler gets no file.
            CommandUtility.SafeFireAndForget((this.BindingContext as FilePickerPopupViewModel).FileSelectedHandler(null), null, true);
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            CommandUtility.SafeFireAndForget((this.BindingContext as FilePickerPopupViewModel).FileSelectedHandler(e.Item), null, true);
        }
    }
}
