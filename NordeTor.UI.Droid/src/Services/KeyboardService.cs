using Android.Content;
using Android.Views.InputMethods;
using NordeTor.UI.Interfaces;
using Plugin.CurrentActivity;
using System;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// Hides the soft keyboard of the activity in front, whichever view has the focus.
    /// </summary>
    public class KeyboardService : IKeyboardService
    {
        public void HideKeyboard()
        {
            var activity = CrossCurrentActivity.Current.Activity;
            if (activity == null)
                return;

            var inputMethodManager = activity.GetSystemService(Context.InputMethodService) as InputMethodManager;
            inputMethodManager?.HideSoftInputFromWindow(activity.CurrentFocus?.Handle ?? IntPtr.Zero, HideSoftInputFlags.None);
        }
    }
}
