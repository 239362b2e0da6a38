/*
 * Restyles the native SearchView behind a Forms SearchBar. On first attach it stops the keyboard
 * from taking over the full screen. On every element change it sets the text colour from the
 * Primary resource, swaps the control background for the searchbar_style drawable and removes the
 * search plate background.
 */
using Android.Content;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Content;
using NordeTor.UI.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;
using Color = Xamarin.Forms.Color;
using SearchBar = Xamarin.Forms.SearchBar;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomSearchBarRenderer : SearchBarRenderer
    {
        public CustomSearchBarRenderer(Context context) : base(context)
        {
           
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<SearchBar> e)
        {
            base.OnElementChanged(e);

            if (Control == null || Element == null) return;

            if (e.OldElement == null)
            {
                // Reaches the text field by a fixed path of child indexes (0, then 2, then 1, then
                // 0) inside the SearchView. This runs only when no previous element existed.
                var autoCompleteTextView = (AutoCompleteTextView)(((Control.GetChildAt(0) as Android.Views.ViewGroup).GetChildAt(2) as Android.Views.ViewGroup).GetChildAt(1) as Android.Views.ViewGroup).GetChildAt(0);
                if (autoCompleteTextView != null)
                    autoCompleteTextView.ImeOptions = (ImeAction)ImeFlags.NoFullscreen;
            }
            

            Element.TextColor = (Color)Application.Current.Resources["Primary"];
            var changeBackground = Control as global::Android.Views.View;
            Control.Background = Context.GetDrawable(Resource.Drawable.searchbar_style);
            // The search plate id is looked up by name at runtime, and its background is cleared
            // so that only the custom drawable shows.
            var searchPlateId = changeBackground.Context.Resources.GetIdentifier("android:id/search_plate", null, null);
            changeBackground.FindViewById(searchPlateId).Background = null;
        }
    }
}
