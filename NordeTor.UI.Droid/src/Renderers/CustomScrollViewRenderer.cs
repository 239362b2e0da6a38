/*
 * Keeps IsEnabled of a CustomScrollView equal to its EnableScroll property, both when the renderer
 * attaches and whenever EnableScroll changes.
 */
using Android.Content;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomScrollViewRenderer : ScrollViewRenderer
    {
        public CustomScrollViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Acts only when Element is a CustomScrollView; any other element is left as it is.
        /// </summary>
        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);
            var scrollview = Element as CustomScrollView;
            if (scrollview == null)
                return;
            // The handler is attached each time OnElementChanged runs for a CustomScrollView. It
            // reacts only to changes of EnableScroll.
            Element.PropertyChanged += (sender, args) => { if (args.PropertyName == nameof(CustomScrollView.EnableScroll))
                    scrollview.IsEnabled = scrollview.EnableScroll; };
            scrollview.IsEnabled = scrollview.EnableScroll;
        }
    }
}
