/*
 * Shows the upload queue status popup for an UploadDataStatusViewModel. Binding a model starts
 * that model's storage permission handling, and both the back button and the close handler hide
 * the popup.
 */
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Settings;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Interfaces.Animations;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    public partial class UploadReadoutFileQueuePopup : BasePopupPage
    {
        public UploadReadoutFileQueuePopup(UploadDataStatusViewModel uploadDataStatusViewModel)
        {
            InitializeComponent();
            BindingContext = uploadDataStatusViewModel;
        }

        /// <summary>
        /// Returning true consumes the back press so navigation does not pop the page; the hide
        /// runs fire-and-forget because this override cannot await.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            CommandUtility.SafeFireAndForget(this.HideCurrentDialog());
            return true;
        }

        private async void CloseClicked(object sender, System.EventArgs e)
        {
            await HideCurrentDialog();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var model = (BindingContext as UploadDataStatusViewModel);
            // A null or differently typed context is ignored, and the permission task is started
            // without being awaited.
            if (model == null) return;
            CommandUtility.SafeFireAndForget(model.ManageStoragePermission());
        }
    }
}
