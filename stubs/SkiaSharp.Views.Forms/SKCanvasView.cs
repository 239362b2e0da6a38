// Stand-in for SkiaSharp.Views.Forms (not served): a Forms view that paints itself with SkiaSharp.
// Each InvalidateSurface draws the view, one pixel per unit, on a raster surface of its size.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>Size in pixels of the last surface drawn.</summary>
        public SKSize CanvasSize { get; private set; }

        public void InvalidateSurface()
        {
            var width = (int)Math.Ceiling(Width);
            var height = (int)Math.Ceiling(Height);
            // A view not laid out yet has no surface; it is drawn once it gets its size.
            if (width <= 0 || height <= 0) return;

            var info = new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
            using (var surface = SKSurface.Create(info))
            {
                CanvasSize = info.Size;
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                surface.Canvas.Flush();
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            // Color.Default has negative parts; they count as 0.
            byte Part(double v) => (byte)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
            return new SKColor(Part(color.R), Part(color.G), Part(color.B), Part(color.A));
        }
    }
}
