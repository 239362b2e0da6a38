/*
 * Renders a DeviceInfoView frame on Android, clipping its children to a rounded rectangle and
 * turning raw touches into tap and horizontal swipe calls. The constructor makes the renderer its
 * own touch and click listener, so OnTouch sees each gesture. GetRadii turns the element's corner
 * radius into pixel radii, which are recomputed on size or radius changes and read by DrawChild. A
 * dispose flag and the native handle stop drawing and property updates after teardown.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NordeTor.BL.Models;
using NordeTor.UI.Droid.Renderers;
using NordeTor.UI.Views;
using NordeTor.UI.Views.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

namespace NordeTor.UI.Droid.Renderers
{
    public class HCDeviceInfoViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.FrameRenderer, View.IOnTouchListener, View.IOnClickListener
    {
        bool _isDisposed = false;

        DeviceInfoView formsControl;

        float touchStartX;
        float touchStartY;

        /// <summary>
        /// Horizontal distance in pixels that a move must exceed from the touch-down point to count
        /// as a swipe.
        /// </summary>
        float touchDiffTrigger = 40F;

        /// <summary>
        /// Eight corner radii in pixels for the clip path. It stays null until an element with a
        /// corner radius is present, and DrawChild draws no child while it is null.
        /// </summary>
        float[] radii = null;

        public HCDeviceInfoViewRenderer(Android.Content.Context context) : base(context)
        {
            this.SetOnTouchListener(this);
            this.SetOnClickListener(this);

            radii = GetRadii();
        }
        protected override void Dispose(bool disposing)
        {
            _isDisposed = true;

            base.Dispose(disposing);
        }


        /// <summary>
        /// Returning false here and in OnInterceptTouchEvent leaves gestures to OnTouch, which the
        /// registered listener receives first and which always returns true.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            var action = e.Action;

            switch (action)
            {
                case MotionEventActions.Down:

                    touchStartX = e.GetX();
                    touchStartY = e.GetY();

                    break;

                case MotionEventActions.Move:

                    float diffX = e.GetX();

                    // Example: a touch down at x=100 that moves to x=150 gives 50 > 40, and since
                    // 150 > 100 the right swipe is chosen. The start point is not reset here, so
                    // each later move past the threshold calls the swipe handler again.
                    if (Math.Abs(diffX - touchStartX) > touchDiffTrigger)
                    {
                        // Once the gesture is a swipe, this stops the parent from taking it over.
                        // The lock is released on Up or Cancel.
                        Parent.RequestDisallowInterceptTouchEvent(true);

                        if (diffX < touchStartX)
                            DeviceInfoView_SwipeLeft(this, null);
                        else
                            DeviceInfoView_SwipeRight(this, null);

                        return true;
                    }
                    break;

                case MotionEventActions.Up:
                case MotionEventActions.Cancel:

                    float touchEndX = e.GetX();
                    float touchEndY = e.GetY();

                    Parent.RequestDisallowInterceptTouchEvent(false);

                    // A tap needs the finger to move less than 15 pixels on both axes between down
                    // and release. Cancel is handled the same way as Up.
                    if (Math.Abs(touchEndY - touchStartY) < 15 && Math.Abs(touchEndX - touchStartX) < 15)
                    {
                        DeviceInfoView_ItemTapped(this, null);
                    }

                    touchStartX = touchStartY = 0;

                    break;
            }

            return true;
        }

        protected override bool DrawChild(Android.Graphics.Canvas canvas, Android.Views.View child, long drawingTime)
        {
            if (_isDisposed)
                return false;

            // A zero handle means the native view is gone, so nothing is drawn.
            if (Handle == IntPtr.Zero)
                return false;

            if (Element == null)
                return false;

            if (radii == null)
                return false;

            var e = (DeviceInfoView)Element;

            // The path covers the full view bounds. Save and Restore keep the clip limited to this
            // one child draw.
            var path = new Android.Graphics.Path();
            path.AddRoundRect(new Android.Graphics.RectF(0, 0, Width, Height), radii, Android.Graphics.Path.Direction.Ccw);

            canvas.Save();

            canvas.ClipPath(path);

            SetClipChildren(true);


            bool result = base.DrawChild(canvas, child, drawingTime);

            canvas.Restore();

            path.Dispose();

            return result;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {


            base.OnElementChanged(e);

            if (Element != null)
            {
                // The cast uses as, so an element of another Frame type leaves formsControl null.
                formsControl = Element as DeviceInfoView;
            }
        }



        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_isDisposed)
                return;

            if (Handle == IntPtr.Zero)
                return;


            base.OnElementPropertyChanged(sender, e);

            // Size and corner radius changes refresh the radii; base handles the other properties.
            if (e.PropertyName == nameof(HumanComfortDetailsView.Width) || e.PropertyName == nameof(HumanComfortDetailsView.Height) || e.PropertyName == nameof(Frame.CornerRadius))
            {
                radii = GetRadii();
            }
        }

        private void DeviceInfoView_ItemTapped(object sender, EventArgs e)
        {
           
        }

        private void DeviceInfoView_SwipeRight(object sender, EventArgs e)
        {

        }

        private void DeviceInfoView_SwipeLeft(object sender, EventArgs e)
        {
            
        }

        public void OnClick(View v)
        {
          
        }


        float[] GetRadii()
        {
            var cornerRadius = (Element as DeviceInfoView)?.CornerRadius;
            if (cornerRadius == null)
                return null;

            // Every corner uses the same value, converted from device-independent units to pixels.
            // For CornerRadius 10 on a density-2 screen, every entry is 20.
            var dx = Context.ToPixels(cornerRadius.Value);
            var dy = Context.ToPixels(cornerRadius.Value);

            var bx = Context.ToPixels(cornerRadius.Value);
            var by = Context.ToPixels(cornerRadius.Value);

            var ax = Context.ToPixels(cornerRadius.Value);
            var ay = Context.ToPixels(cornerRadius.Value);

            var cx = Context.ToPixels(cornerRadius.Value);
            var cy = Context.ToPixels(cornerRadius.Value);


            // AddRoundRect reads x,y pairs in the order top-left, top-right, bottom-right,
            // bottom-left. All values are equal, so the letter labels do not change the shape.
            return new float[8] { dx, dy, bx, by, cx, cy, ax, ay };
        }
    }
}
