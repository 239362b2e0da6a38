using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>The data file tab: the chart of the opened file with its legend.</summary>
    public partial class HOBOFileViewerPage : ContentPage
    {
        public HOBOFileViewerPage()
        {
            InitializeComponent();
        }
    }
}
