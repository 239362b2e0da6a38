// Stand-in of the Android platform (Mono.Android): android.graphics members that the app's renderers and
// notifications call. Nothing is drawn: paths keep their shapes, canvases count their saved states,
// drawables keep their colours.
using System;
using System.Collections.Generic;

namespace Android.Graphics {
	public partial struct Color {
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color LightGray => new Color (unchecked ((int) 0xFFD3D3D3));
		public static Color Transparent => new Color (0);
		public static explicit operator int (Color color) => color.ToArgb ();
	}

	public partial class Path : Java.Lang.Object {
		public enum Direction { Cw = 0, Ccw = 1 }
		readonly List<(RectF rect, float[] radii, Direction dir)> roundRects = new List<(RectF, float[], Direction)> ();
		public void AddRoundRect (RectF rect, float[] radii, Direction dir) => roundRects.Add ((rect, radii, dir));
		public bool IsEmpty => roundRects.Count == 0;
	}

	public partial class Canvas {
		readonly Stack<Path> clips = new Stack<Path> ();
		Path clip;
		public int SaveCount => clips.Count;
		public int Save () { clips.Push (clip); return clips.Count; }
		public bool ClipPath (Path path) { clip = path; return !path.IsEmpty; }
		public void Restore () => clip = clips.Pop ();
	}

	public static partial class PorterDuff {
		public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, DstOver = 4, SrcIn = 5, DstIn = 6, SrcOut = 7, DstOut = 8, SrcAtop = 9, DstAtop = 10, Xor = 11 }
	}

	public static partial class BitmapFactory {
		/// <summary>The image of a drawable resource: here a 1 x 1 bitmap (no image files are decoded).</summary>
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => new Bitmap ();
	}
}

namespace Android.Graphics.Drawables {
	public partial class Drawable {
		public Android.Graphics.Color? FilterColor { get; private set; }
		public Android.Graphics.PorterDuff.Mode FilterMode { get; private set; }
		public void SetColorFilter (Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode) { FilterColor = color; FilterMode = mode; }
	}

	public partial class ColorDrawable : Drawable {
		public ColorDrawable (Android.Graphics.Color color) { Color = color; }
		public Android.Graphics.Color Color { get; }
	}

	public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

	public partial class GradientDrawable : Drawable {
		public ShapeType Shape { get; private set; }
		public Android.Graphics.Color Color { get; private set; }
		public int StrokeWidth { get; private set; }
		public Android.Graphics.Color StrokeColor { get; private set; }
		public float CornerRadius { get; private set; }
		public void SetShape (ShapeType shape) => Shape = shape;
		public void SetColor (Android.Graphics.Color argb) => Color = argb;
		public void SetStroke (int width, Android.Graphics.Color color) { StrokeWidth = width; StrokeColor = color; }
		public void SetCornerRadius (float radius) => CornerRadius = radius;
	}
}
