using NordeTor.UI.ViewModels.BulkConfiguration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.BulkConfiguration
{
    /// <summary>
    /// Lists the loggers that can join the group; a tap adds one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectLoggerPopup : BasePopupPage
    {
        public SelectLoggerPopup()
        {
            InitializeComponent();
        }

        private void LoggerTapped(object sender, ItemTappedEventArgs e)
        {
            (BindingContext as SelectLoggerViewModel)?.SelectLoggerCommand.Execute(e.Item);
        }
    }
}
