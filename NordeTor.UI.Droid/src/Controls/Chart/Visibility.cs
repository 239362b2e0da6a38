using Android.Views;

namespace NordeTor.UI.Droid.Controls.Chart
{
    /// <summary>
    /// Visibility values of chart axes. The charting library passes an axis' visibility to Android as
    /// the view's int visibility, so a collapsed axis is a gone view.
    /// </summary>
    public static class Visibility
    {
        public const int Visible = (int)ViewStates.Visible;
        public const int Collapsed = (int)ViewStates.Gone;
    }
}
