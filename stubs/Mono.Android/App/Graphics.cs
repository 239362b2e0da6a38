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
		/// <summary>
		/// Replaces the clip with the given path. Android's Canvas.clipPath instead intersects the
		/// path with the current clip. The result here only says whether this path is non-empty.
		/// </summary>
		public bool ClipPath (Path path) { clip = path; return !path.IsEmpty; }
		/// <summary>
		/// Calling this with no matching Save makes Stack.Pop throw InvalidOperationException.
		/// Android throws IllegalStateException on such an underflow.
		/// </summary>
		public void Restore () => clip = clips.Pop ();
	}

	public static partial class PorterDuff {
		public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, DstOver = 4, SrcIn = 5, DstIn = 6, SrcOut = 7, DstOut = 8, SrcAtop = 9, DstAtop = 10, Xor = 11 }
	}

	/// <summary>A picture of Width x Height ARGB pixels (transparent until set).</summary>
	public partial class Bitmap {
		public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }

		int[] pixels;
		public int Width { get; private set; } = 1;
		public int Height { get; private set; } = 1;

		public static Bitmap CreateBitmap (int width, int height) => new Bitmap { Width = width, Height = height };

		/// <summary>
		/// Before any SetPixel this gives 0 for any coordinates, even ones outside the picture.
		/// Android throws IllegalArgumentException for out-of-range coordinates.
		/// </summary>
		public int GetPixel (int x, int y) => pixels == null ? 0 : pixels [y * Width + x];
		public void SetPixel (int x, int y, Color color) { (pixels ??= new int [Width * Height]) [y * Width + x] = color.ToArgb (); }

		/// <summary>Writes the picture to stream; only PNG is encoded here (false for the other formats).</summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream)
		{
			if (format != CompressFormat.Png)
				return false;
			var raw = new System.IO.MemoryStream ();
			for (int y = 0; y < Height; y++) {
				raw.WriteByte (0);
				for (int x = 0; x < Width; x++) {
					int argb = GetPixel (x, y);
					raw.Write (new [] { (byte) (argb >> 16), (byte) (argb >> 8), (byte) argb, (byte) (argb >> 24) });
				}
			}
			var zipped = new System.IO.MemoryStream ();
			using (var z = new System.IO.Compression.ZLibStream (zipped, System.IO.Compression.CompressionLevel.Optimal, true))
				raw.WriteTo (z);
			stream.Write (new byte [] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
			var header = new byte [13];
			System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian (header, Width);
			System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian (header.AsSpan (4), Height);
			header [8] = 8; header [9] = 6;
			PngChunk (stream, "IHDR", header);
			PngChunk (stream, "IDAT", zipped.ToArray ());
			PngChunk (stream, "IEND", Array.Empty<byte> ());
			return true;
		}

		static void PngChunk (System.IO.Stream stream, string type, byte[] data)
		{
			var typed = new byte [4 + data.Length];
			System.Text.Encoding.ASCII.GetBytes (type, 0, 4, typed, 0);
			data.CopyTo (typed, 4);
			var length = new byte [4];
			System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian (length, data.Length);
			stream.Write (length);
			stream.Write (typed);
			var crc = new byte [4];
			System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian (crc, Crc32 (typed));
			stream.Write (crc);
		}

		static uint Crc32 (byte[] bytes)
		{
			uint crc = 0xFFFFFFFF;
			foreach (var b in bytes) {
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}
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
