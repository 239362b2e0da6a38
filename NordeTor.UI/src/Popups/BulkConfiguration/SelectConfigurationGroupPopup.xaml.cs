using NordeTor.UI.ViewModels.BulkConfiguration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.BulkConfiguration
{
    /// <summary>
    /// Lists the groups the chosen loggers can join, with an entry to make a new one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectConfigurationGroupPopup : BasePopupPage
    {
        public SelectConfigurationGroupPopup()
        {
            InitializeComponent();
        }

        private void GroupTapped(object sender, ItemTappedEventArgs e)
        {
            (BindingContext as SelectConfigurationGroupViewModel)?.SelectGroupCommand.Execute(e.Item);
        }
    }
}
