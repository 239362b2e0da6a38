/*
 * Applies the app-wide PickerBackgroundColor resource as the background tint of the native control
 * behind every Xamarin.Forms DatePicker this renderer draws.
 */
using Android.Content;
using Android.Content.Res;
using NordeTor.UI.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;
using DatePicker = Xamarin.Forms.DatePicker;
using View = Android.Views.View;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomDatePickerRenderer : DatePickerRenderer
    {

        public CustomDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // Control and Element can be null when the renderer is being detached. In that case
            // the tint step is skipped.
            if (Control != null && Element != null)
            {
                // The resource is cast to a Forms Color and converted to an Android color, so the
                // key must exist and hold a Color.
                Control.BackgroundTintList = ColorStateList.ValueOf(((Xamarin.Forms.Color)Application.Current.Resources["PickerBackgroundColor"]).ToAndroid());
            }
        }
    }
}
