using System;
using Xamarin.Forms;

namespace NordeTor.UI.Utilities
{
    public static class PageUtilities
    {
        /// <summary>
        /// Runs the action only when the view is a BindableObject whose BindingContext is a T;
        /// otherwise it does nothing.
        /// </summary>
        public static void InvokeViewAndViewModelAction<T>(object view, Action<T> action) where T : class
        {
            var bindable = view as BindableObject;
            if (bindable != null)
            {
                var viewModel = bindable.BindingContext as T;
                if (viewModel != null)
                {
                    action.Invoke(viewModel);
                }
            }
        }
    }
}
