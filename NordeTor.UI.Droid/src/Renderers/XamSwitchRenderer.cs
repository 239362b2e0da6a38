/*
 * Switch renderer that tints the native switch thumb with a color from the application's
 * resources: SwitchCheckedColor when on and SwitchUnCheckedColor when off. The tint is applied
 * when the element is attached and again whenever IsToggled changes. In both cases
 * ToggleSwitchColor picks one of the two setter methods.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using NordeTor.Common;
using NordeTor.UI.Controls.Components;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SwitchRenderer = Xamarin.Forms.Platform.Android.SwitchRenderer;

namespace NordeTor.UI.Droid.Renderers
{
    public class XamSwitchRenderer : SwitchRenderer
    {
        public XamSwitchRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);
            // No tint is applied until both the native switch and the element exist; when the
            // element is detached this returns early.
            if (Control == null || Element == null)
            {
                return;
            }
            ToggleSwitchColor(Element.IsToggled);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "IsToggled")
            {
                ToggleSwitchColor(Element.IsToggled);
            }
        }

        private void ToggleSwitchColor(bool isChecked)
        {
            if (isChecked)
            {
                SetSwitchToCheckedState();
            }
            else
            {
                SetSwitchToUnCheckedState();
            }
        }

        private void SetSwitchToCheckedState()
        {
            // The resource indexer throws if the key is missing, and the cast throws if the value
            // is not a Xamarin.Forms Color.
            var toggleOnColor = ((Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["SwitchCheckedColor"]).ToAndroid();
            // SrcAtop paints the color only over the thumb's opaque pixels, keeping its shape; the
            // track is not tinted.
            Control.ThumbDrawable.SetColorFilter(toggleOnColor, PorterDuff.Mode.SrcAtop);
            return;
        }
        private void SetSwitchToUnCheckedState()
        {
            var toggleOffColor = ((Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["SwitchUnCheckedColor"]).ToAndroid();
            Control.ThumbDrawable.SetColorFilter(toggleOffColor, PorterDuff.Mode.SrcAtop);
        }
    }
}
