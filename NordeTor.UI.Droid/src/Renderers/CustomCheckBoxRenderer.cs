/*
 * Checkbox renderer that returns false for touches when the element is InputTransparent, so the
 * native checkbox does not toggle and ignores the touch.
 */
using Android.Content;
using Android.Views;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

namespace NordeTor.UI.Droid.Renderers
 {
    public class CustomCheckBoxRenderer : CheckBoxRenderer 
    {
        public CustomCheckBoxRenderer(Context context) : base(context)
        {
        }
        public override bool DispatchTouchEvent(MotionEvent e)
        { 
                if (this.Element.InputTransparent) { return false; }
            return base.DispatchTouchEvent(e);
        }
    }
}
