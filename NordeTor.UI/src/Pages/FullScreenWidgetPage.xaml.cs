using System.Linq;
using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>One dashboard widget on a whole page, with zooming; its binding context is the widget.</summary>
    public partial class FullScreenWidgetPage : ContentPage
    {
        public FullScreenWidgetPage()
        {
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The page is made anew for each visit, so its chart is let go once it is left.
            if (Navigation.NavigationStack.Contains(this)) return;
            WidgetViewer.Dispose();
        }
    }
}
