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
        /// Assumes Element is a SyroLor; any other element throws when the handler runs.
        /// </summary>
        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);
            var scrollview = Element as SyroLor;
            Element.PropertyChanged += (sender, args) => { if (args.PropertyName == nameof(SyroLor.EnableScroll))
                    scrollview.IsEnabled = scrollview.EnableScroll; };
            // The initial state is applied here; later changes arrive through the handler above.
            scrollview.IsEnabled = scrollview.EnableScroll;
        }
    }
}
