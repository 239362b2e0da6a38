using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    /// <summary>
    /// Shows the export choices of the open data file (its binding context, the file viewer's
    /// view model) in the export type view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExportTypePopup : BasePopupPage
    {
        public ExportTypePopup()
        {
            InitializeComponent();
        }
    }
}
