using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Scroll view whose scrolling can be switched off (EnableScroll); CustomScrollViewRenderer applies it.
    /// </summary>
    public class CustomScrollView : ScrollView
    {
        public static readonly BindableProperty EnableScrollProperty =
            BindableProperty.Create(nameof(EnableScroll), typeof(bool), typeof(CustomScrollView), true);

        public bool EnableScroll
        {
            get => (bool)GetValue(EnableScrollProperty);
            set => SetValue(EnableScrollProperty, value);
        }
    }
}
