using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Horizontal pager of the calibration steps: scrolled by the popup, not by the user's swipe.
    /// </summary>
    public class OnsetScrollView : ScrollView
    {
        public OnsetScrollView()
        {
            Orientation = ScrollOrientation.Horizontal;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            InputTransparent = true;
        }
    }
}
