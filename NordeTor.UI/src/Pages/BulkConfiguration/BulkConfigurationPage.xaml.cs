using NordeTor.UI.ViewModels.BulkConfiguration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages.BulkConfiguration
{
    /// <summary>
    /// The groups of loggers to configure together; tapping one opens its page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BulkConfigurationPage : ContentPage
    {
        public BulkConfigurationPage()
        {
            InitializeComponent();
        }

        private void GroupTapped(object sender, ItemTappedEventArgs e)
        {
            (BindingContext as BulkConfigurationSetupViewModel)?.OpenGroupCommand.Execute(e.Item);
        }
    }
}
