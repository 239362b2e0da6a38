using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// A frame with rounded corners and no shadow that clips its content to its outline; the
    /// platform renderer draws the clip.
    /// </summary>
    public class TelnotroRoundedCornerView : Frame
    {
        public TelnotroRoundedCornerView()
        {
            HasShadow = false;
            IsClippedToBounds = true;
        }
    }
}
