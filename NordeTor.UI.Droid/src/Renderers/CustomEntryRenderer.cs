/*
 * Android renderer for a Forms Entry that turns off the full-screen landscape keyboard and hides
 * scrollbars. On creation it caches the element, then derives the native gravity from the Forms
 * alignments and picks the text colour and background tint from named application resources. Later
 * property changes reapply only the part they affect: alignment changes reset gravity and tint,
 * and IsEnabled changes reset the colour. Each resource key used must be present in
 * Application.Current.Resources and hold a Forms Color.
 */
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Views.InputMethods;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Droid.Renderers;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;
using Entry = Xamarin.Forms.Entry;
using EntryRenderer = Xamarin.Forms.Platform.Android.EntryRenderer;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// Element cached by OnElementChanged; SetTextAlignment reads alignments from this field
        /// rather than from Element.
        /// </summary>
        Entry _formsControl;
        public CustomEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null && Element != null)
            {
                // Stops the keyboard from taking over the full screen in landscape.
                Control.ImeOptions = (ImeAction)ImeFlags.NoFullscreen;
                // Must be assigned before SetTextAlignment runs, since that method reads the
                // alignments from this field.
                _formsControl = Element;

                SetTextAlignment();
                SetTextColor();

                // Scrollbars are turned off so the single-line field shows no scroll indicator.
                Control.HorizontalScrollBarEnabled = false;
                Control.VerticalScrollBarEnabled = false;
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Entry.VerticalTextAlignmentProperty.PropertyName ||
                e.PropertyName == Entry.HorizontalTextAlignmentProperty.PropertyName)
                SetTextAlignment();
            // Text colour depends on IsEnabled, so it is refreshed whenever that changes.
            if (e.PropertyName == Entry.IsEnabledProperty.PropertyName)
                SetTextColor();
        }

        void SetTextColor()
        {
            // Returns without change when the renderer has no element or native view.
            if (Element == null || Control == null) return;

            // The resource key is chosen by enabled state, so toggling IsEnabled swaps between the
            // two resource colours.
            if (Element.IsEnabled)
            {
                Control.SetTextColor(ColorStateList.ValueOf(((Xamarin.Forms.Color)Application.Current.Resources["EntryTextColor"]).ToAndroid()));
            }
            else
            {
                Control.SetTextColor(ColorStateList.ValueOf(((Xamarin.Forms.Color)Application.Current.Resources["EntryDisabledTextColor"]).ToAndroid()));
            }
        }

        void SetTextAlignment()
        {
            // Vertical and horizontal flags are combined with OR. For example, vertical Center
            // with horizontal End gives CenterVertical | End.
            var androidGravity = GravityFlags.Start;

            // Vertical Start and End map to Top and Bottom gravity;
            // Center maps to CenterVertical.
            switch (_formsControl.VerticalTextAlignment)
            {
                case TextAlignment.Start: androidGravity = GravityFlags.Top; break;
                case TextAlignment.Center: androidGravity = GravityFlags.CenterVertical; break;
                case TextAlignment.End: androidGravity = GravityFlags.Bottom; break;
            }

            switch (_formsControl.HorizontalTextAlignment)
            {
                case TextAlignment.Start: androidGravity |= GravityFlags.Start; break;
                case TextAlignment.Center: androidGravity |= GravityFlags.CenterHorizontal; break;
                case TextAlignment.End: androidGravity |= GravityFlags.End; break;
            }

            // Gravity is replaced as a whole, so no earlier flags survive a re-alignment.
            Control.Gravity = androidGravity;
            // The background tint is reapplied on every alignment change as well as at creation.
            Control.BackgroundTintList = ColorStateList.ValueOf(((Xamarin.Forms.Color)Application.Current.Resources["EntryBackgroundColor"]).ToAndroid());
        }
    }
}
