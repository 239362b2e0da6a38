/*
 * Entry renderer for TelnotroEntry that sets the keyboard action to Done and can draw a rounded,
 * bordered background from the element's color, border width, border color and corner radius. It
 * also applies fixed padding of 15 dp left and right and 10 dp top and bottom. DpToPixels turns
 * density-independent values into physical pixels using the display's metrics.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;
using Android.Widget;
using NordeTor.Common;
using NordeTor.UI.Controls.Components;
using System;
using Xamarin.Forms.Platform.Android;
using EntryRenderer = Xamarin.Forms.Platform.Android.EntryRenderer;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomTelnotroEntryRenderer : EntryRenderer
    {
        public CustomTelnotroEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            // Setup runs only when an element is attached; on detach NewElement is null and
            // nothing is changed.
            if(e.NewElement!=null)
            { 
                //This piece of code is if you need to change keyboard types or something like that
                Control.ImeOptions = ImeAction.Done;

                // The cast requires the element to be a TelnotroEntry; any other Entry throws here.
                var entry = (TelnotroEntry)Element;

                if (entry.IsCurvedCornersEnabled == true)
                {
                    GradientDrawable _gradientBackground = new GradientDrawable();
                    _gradientBackground.SetShape(ShapeType.Rectangle);
                    _gradientBackground.SetColor(entry.BackgroundColor.ToAndroid());
                    _gradientBackground.SetStroke(entry.BorderWidth, entry.BorderColor.ToAndroid());
                    // The corner radius is converted from dp; for example, 8 dp on a screen with
                    // density 2.0 gives 16 px.
                    _gradientBackground.SetCornerRadius(DpToPixels(this.Context, Convert.ToSingle(entry.CornerRadius)));

                    // The drawable replaces the native background, so the fill color and border
                    // come only from the element's values set above.
                    Control.SetBackground(_gradientBackground);
                }
                // Padding is set even without curved corners. The (int) cast truncates, so 15 dp
                // at density 1.5 gives 22.5, then 22 px.
                Control.SetPadding((int)DpToPixels(Context, Convert.ToSingle(15)), (int)DpToPixels(Context, Convert.ToSingle(10)), (int)DpToPixels(Context, Convert.ToSingle(15)), (int)DpToPixels(Context, Convert.ToSingle(10)));
            }
        }

        public static float DpToPixels(Context context, float valueInDp)
        {
            Android.Util.DisplayMetrics metrics = context.Resources.DisplayMetrics;
            // ApplyDimension with Dip multiplies the value by the display density, so the result
            // is valueInDp times density.
            return Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
