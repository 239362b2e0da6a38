/*
 * Clips each child of a Frame to a rounded rectangle, so that content cannot draw past the frame's
 * rounded corners. DrawChild builds the outline for each child drawing pass. GetRadii turns the
 * Frame's CornerRadius into the eight pixel values that Path.AddRoundRect expects.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.AppCompat.Widget;
using NordeTor.BL.Helpers;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Droid.Renderers;
using NordeTor.UI.Utilities;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Platform.Android.AppCompat;
using Entry = Xamarin.Forms.Entry;
using FrameRenderer = Xamarin.Forms.Platform.Android.AppCompat.FrameRenderer;
using Object = Java.Lang.Object;
using ToolbarItem = Xamarin.Forms.ToolbarItem;
using Xamarin.Forms.Platform.Android;
using System.Drawing;
using Rect = Android.Graphics.Rect;
using Android.OS;
using AndroidX.Core.View;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomFrameRenderer : FrameRenderer
    {
        public CustomFrameRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Called once per child on each draw pass. The clip path is rebuilt every time, so it
        /// follows the current Width, Height and CornerRadius.
        /// </summary>
        protected override bool DrawChild(Canvas canvas, Android.Views.View child, long drawingTime)
        {
            if (Element == null)
                return false;

            Path outline = new Path();
            // Path.Direction only sets the winding of the rectangle. A single closed shape clips
            // the same way in either direction.
            outline.AddRoundRect(new RectF(0, 0, Width, Height),
                GetRadii(),
                Path.Direction.Ccw);

            // Save and the matching Restore keep the clip limited to this child. Without them the
            // rounded clip would stay on the canvas for later drawing.
            canvas.Save();

            canvas.ClipPath(outline);
            // Asks the view group to keep its children inside its own bounds. The rounded shape
            // itself comes from the ClipPath above.
            this.SetClipChildren(true);

            bool drawResults = base.DrawChild(canvas, child, drawingTime);

            canvas.Restore();

            // The Path wraps a native object, so it is disposed as soon as the child is drawn
            // rather than waiting for the garbage collector.
            outline.Dispose();

            return drawResults;
        }

        #region Private Methods
        /// <summary>
        /// Returns null only when Element is null. DrawChild has already returned in that case.
        /// </summary>
        private float[] GetRadii()
        {
            var cornerRadius = Element?.CornerRadius;

            if (cornerRadius == null)
            {
                return null;
            }

            // The four corners are given the same value, converted from device-independent units
            // to pixels. For example, a CornerRadius of 10 at density 2.0 gives 20 pixels per
            // corner.
            var topLeftCornerOffset = Context.ToPixels(cornerRadius.Value);
            var topRightCornerOffset = Context.ToPixels(cornerRadius.Value);
            var bottomRightCornerOffset = Context.ToPixels(cornerRadius.Value);
            var bottomLeftCornerOffset = Context.ToPixels(cornerRadius.Value);

            // AddRoundRect reads the array as x/y radius pairs for the top-left, top-right,
            // bottom-right and bottom-left corners, so each corner value appears twice.
            var corners = new[]{
                topLeftCornerOffset,
                topLeftCornerOffset,
                topRightCornerOffset,
                topRightCornerOffset,
                bottomRightCornerOffset,
                bottomRightCornerOffset,
                bottomLeftCornerOffset,
                bottomLeftCornerOffset };
            return corners;
        }

        #endregion
    }
}
