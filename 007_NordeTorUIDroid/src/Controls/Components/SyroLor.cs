using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Scroll view whose scrolling can be switched off (EnableScroll); CustomScrollViewRenderer applies it.
    /// </summary>
    public class SyroLor : ScrollView
    {
        public static readonly BindableProperty EnableScrollProperty =
            BindableProperty.Create(nameof(EnableScroll), typeof(bool), typeof(SyroLor), true);

        public bool EnableScroll
        {
            get => (bool)GetValue(EnableScrollProperty);
            set => SetValue(EnableScrollProperty, value);
        }
    }
}
