/*
 * A round check box drawn with SkiaSharp that flips its Checked value on each single tap. A change
 * to Checked or to either color calls InvalidateSurface, which leads to a redraw in
 * OnPaintSurface. That redraw always strokes an outline ring in UncheckedColor and, only when
 * Checked is true, fills a smaller disc in CheckedColor inside the ring.
 */
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace NordeTor.UI.Controls.Components
{
    public class OnsetCheckBox : SKCanvasView
    {
        /// <summary>
        /// Defaults to true, so a new box starts checked. TwoWay lets a tap push the flipped value
        /// back to a bound source.
        /// </summary>
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(OnsetCheckBox), defaultValue: true,
                BindingMode.TwoWay, propertyChanged: CheckerPropertyChagned);
        /// <summary>
        /// Only requests a repaint; the drawing reads the current property values.
        /// </summary>
        private static void CheckerPropertyChagned(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as OnsetCheckBox).InvalidateSurface();
        }
        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }




        public static readonly BindableProperty CheckedColorProperty =
            BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(OnsetCheckBox), defaultValue: Color.Blue,
                BindingMode.TwoWay, propertyChanged: CheckedColorPropertyChagned);
        private static void CheckedColorPropertyChagned(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as OnsetCheckBox).InvalidateSurface();
        }
        public Color CheckedColor
        {
            get { return (Color)GetValue(CheckedColorProperty); }
            set { SetValue(CheckedColorProperty, value); }
        }

        public static readonly BindableProperty UncheckedColorProperty =
             BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(OnsetCheckBox), defaultValue: Color.Green,
                 BindingMode.TwoWay, propertyChanged: UncheckedColorPropertyChagned);
        private static void UncheckedColorPropertyChagned(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as OnsetCheckBox).InvalidateSurface();
        }
        public Color UncheckedColor
        {
            get { return (Color)GetValue(UncheckedColorProperty); }
            set { SetValue(UncheckedColorProperty, value); }
        }

        /// <summary>
        /// Ring thickness in canvas pixels; also used to inset both circles.
        /// </summary>
        private float strokeWidth = 5;
        public OnsetCheckBox()
        {
            var tapGestureRecognizer = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // Going through the property setter fires the change callback, so every tap also
            // repaints.
            tapGestureRecognizer.Tapped += (sender, e) => Checked = !Checked;
            GestureRecognizers.Add(tapGestureRecognizer);
        }
        protected override void OnPaintSurface(SKPaintSurfaceEventArgs args)
        {
            base.OnPaintSurface(args);
            var info = args.Info;
            var surface = args.Surface;
            var canvas = surface.Canvas;
            canvas.Clear();


            var paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = strokeWidth,
                IsAntialias = true,
            };
            paint.Style = SKPaintStyle.Stroke;
            paint.Color = UncheckedColor.ToSKColor();
            // The radius uses only the width, so a canvas shorter than it is wide would crop the
            // circles. With width 100 the radius is 50 - 5 = 45, so the 5-pixel stroke stays
            // inside the canvas.
            var radius = (float)CanvasSize.Width / 2 - strokeWidth;
            canvas.DrawCircle(info.Width / 2, info.Height / 2, radius, paint);

            if (Checked)
            {
                paint.Style = SKPaintStyle.Fill;
                paint.StrokeWidth = 0;
                paint.Color = CheckedColor.ToSKColor();
                // With the width-100 example the disc radius is 45 - 6 = 39, while the ring's
                // inner edge is at 42.5, leaving a visible gap.
                canvas.DrawCircle(info.Width / 2, info.Height / 2, radius - (strokeWidth + 1), paint);
            }
        }
    }
}
