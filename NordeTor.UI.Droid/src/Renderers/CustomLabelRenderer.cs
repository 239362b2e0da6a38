/*
 * Passes Label property changes on to the base renderer only while the renderer is still alive.
 * Changes that arrive after Dispose, or after the native peer is released, are dropped.
 */
using Android.Content;
using System;
using Xamarin.Forms.Platform.Android.FastRenderers;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomLabelRenderer : LabelRenderer
    {
        /// <summary>
        /// Set in Dispose and checked before any property change is handled.
        /// </summary>
        private bool _isDisposed;
        public CustomLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_isDisposed)
                return;

            // A zero Handle means the Java object behind this renderer no longer exists. Touching
            // the native view at that point would fail.
            if (Handle == IntPtr.Zero)
                return;

            base.OnElementPropertyChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            this._isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
