/*
 * Forwards the page's Appearing and Disappearing events to its binding context. The context is
 * read at each event, so a view model set or replaced after attaching still gets the calls; any
 * other binding context is ignored.
 */
using NordeTor.UI.ViewModels;
using Xamarin.Forms;

namespace NordeTor.UI.Behaviors
{
    /// <summary>
    /// Tells the page's view model (IViewModel) when its page appears and disappears.
    /// </summary>
    public class PageLifeCycleAwareBehavior : Behavior<Page>
    {
        protected override void OnAttachedTo(Page bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.Appearing += OnAppearing;
            bindable.Disappearing += OnDisappearing;
        }

        /// <summary>
        /// Unsubscribing here stops the page from calling into a behavior that has been removed.
        /// </summary>
        protected override void OnDetachingFrom(Page bindable)
        {
            bindable.Appearing -= OnAppearing;
            bindable.Disappearing -= OnDisappearing;
            base.OnDetachingFrom(bindable);
        }

        private void OnAppearing(object sender, System.EventArgs e)
        {
            ((sender as Page)?.BindingContext as IViewModel)?.OnAppearing();
        }

        private void OnDisappearing(object sender, System.EventArgs e)
        {
            ((sender as Page)?.BindingContext as IViewModel)?.OnDisAppearing();
        }
    }
}
