using System;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.BulkConfiguration
{
    /// <summary>
    /// Shows a group (the binding context) with the configuration summary of each logger.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupSummaryPopup : BasePopupPage
    {
        public GroupSummaryPopup()
        {
            InitializeComponent();
        }

        private async void CloseClicked(object sender, EventArgs e)
        {
            await HideCurrentDialog();
        }
    }
}
