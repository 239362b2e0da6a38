using System;
using Xamarin.Forms;

namespace NordeTor.UI.Utilities
{
    public static class PageUtilities
    {
        /// <summary>
        /// Runs the action on the view when it is a T, then on its BindingContext when that is a T.
        /// </summary>
        public static void InvokeViewAndViewModelAction<T>(object view, Action<T> action) where T : class
        {
            if (view is T viewAsT)
            {
                action.Invoke(viewAsT);
            }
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
