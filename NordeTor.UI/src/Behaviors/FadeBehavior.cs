/*
 * Watches IsVisible on the attached view and, each time it turns true, drops the opacity to 0 and
 * animates it back to 1.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Behaviors
{
    /// <summary>
    /// Fades its view in when it becomes visible.
    /// </summary>
    public class FadeBehavior : Behavior<VisualElement>
    {
        /// <summary>
        /// The fade length in milliseconds, the unit FadeTo takes.
        /// </summary>
        public uint Duration { get; set; } = 250;

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.PropertyChanged += OnViewPropertyChanged;
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            bindable.PropertyChanged -= OnViewPropertyChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var view = (VisualElement)sender;
            // A view that is already visible when the behavior attaches does not fade; only a
            // later change to visible does.
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName && view.IsVisible)
            {
                view.Opacity = 0;
                view.FadeTo(1, Duration);
            }
        }
    }
}
