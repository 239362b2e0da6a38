// Stand-in of the Android platform (Mono.Android): the android.content, android.util, android.graphics,
// android.view, android.widget, android.opengl and android.animation types that the binding code names.
// No Java runs here: views draw nothing and hold no Java peer; geometry types and unit conversion work for real.
using System;
using Android.Runtime;

namespace Android.Content.Res {
	public partial class Resources : Java.Lang.Object {
		public Resources (Android.Util.DisplayMetrics displayMetrics) { DisplayMetrics = displayMetrics; }
		public virtual Android.Util.DisplayMetrics DisplayMetrics { get; }
	}

	public interface IAssetManager : IJavaObject { }
}

namespace Android.Content {
	/// <summary>The host's context: one screen of density 1 (160 dpi).</summary>
	public abstract partial class Context : Java.Lang.Object {
		/// <summary>
		/// Every context shares this one Resources object, so all see density 1 and 160 dpi. On a
		/// real device the values come from its screen, and they can differ per context.
		/// </summary>
		static readonly Android.Content.Res.Resources resources = new Android.Content.Res.Resources (new Android.Util.DisplayMetrics ());
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual Android.Content.Res.Resources Resources => resources;
	}
}

namespace Android.Util {
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public partial class DisplayMetrics : Java.Lang.Object {
		public float Density = 1f;
		public float ScaledDensity = 1f;
		public float Xdpi = 160f;
	}

	public static partial class TypedValue {
		/// <summary>A value in the given unit converted to pixels of the screen described by metrics.</summary>
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
			default: return value;
			}
		}
	}

	public interface IAttributeSet : IJavaObject { }
}

namespace Android.Graphics {
	public partial class PointF : Java.Lang.Object {
		public float X;
		public float Y;
		public PointF () { }
		public PointF (float x, float y) { X = x; Y = y; }
	}

	public partial class Rect : Java.Lang.Object {
		public int Left, Top, Right, Bottom;
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public partial class RectF : Java.Lang.Object {
		public float Left, Top, Right, Bottom;
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public partial struct Color {
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public Color (byte r, byte g, byte b, byte a = 255) { argb = (a << 24) | (r << 16) | (g << 8) | b; }
		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;
		public int ToArgb () => argb;
	}

	public partial class Bitmap : Java.Lang.Object { }
	public partial class Canvas : Java.Lang.Object { }
	public partial class Paint : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables {
	public partial class Drawable : Java.Lang.Object { }
}

namespace Android.Views {
	[Flags]
	public enum GravityFlags {
		NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, FillHorizontal = 7, CenterVertical = 16, Center = 17,
		Top = 48, Bottom = 80, FillVertical = 112, Fill = 119, Start = 8388611, End = 8388613
	}

	public partial class MotionEvent : Java.Lang.Object { }

	/// <summary>A view of the host: it keeps its context and size, and draws nothing.</summary>
	public partial class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// No Java peer is created, so a view built here has Handle IntPtr.Zero. On Android,
		/// constructing a view creates its Java object.
		/// </summary>
		public View (Android.Content.Context context) { Context = context; }
		public View (Android.Content.Context context, Android.Util.IAttributeSet attrs) : this (context) { }
		public View (Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this (context) { }
		public Android.Content.Context Context { get; }
		/// <summary>
		/// No layout pass runs here, so Width and Height stay 0 unless a subclass sets them.
		/// Android sets them after layout.
		/// </summary>
		public virtual int Width { get; protected set; }
		public virtual int Height { get; protected set; }
		public virtual bool Selected { get; set; }
		/// <summary>Asks for a redraw; nothing is drawn in this stand-in of the host.</summary>
		public virtual void Invalidate () { }
	}

	public abstract partial class ViewGroup : View {
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected ViewGroup (Android.Content.Context context) : base (context) { }
		protected ViewGroup (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public partial class SurfaceView : View {
		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SurfaceView (Android.Content.Context context) : base (context) { }
		public SurfaceView (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class ScaleGestureDetector : Java.Lang.Object {
		public interface IOnScaleGestureListener : IJavaObject { }
	}
}

namespace Android.Views.Animations {
	public partial class LinearInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator { }
}

namespace Android.Widget {
	public partial class FrameLayout : Android.Views.ViewGroup {
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FrameLayout (Android.Content.Context context) : base (context) { }
		public FrameLayout (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public partial class TextView : Android.Views.View {
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public TextView (Android.Content.Context context) : base (context) { }
	}

	public partial class CheckBox : TextView {
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public CheckBox (Android.Content.Context context) : base (context) { }
	}
}

namespace Android.Opengl {
	public partial class GLSurfaceView : Android.Views.SurfaceView {
		protected GLSurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public GLSurfaceView (Android.Content.Context context) : base (context) { }
		public GLSurfaceView (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Android.Animation {
	/// <summary>An animation of the host: with no Java animation clock here, Start only raises AnimationStart.</summary>
	public abstract partial class Animator : Java.Lang.Object {
		protected Animator () { }
		protected Animator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public event EventHandler AnimationStart;
		public virtual void Start () => AnimationStart?.Invoke (this, EventArgs.Empty);
		/// <summary>
		/// Cancel does nothing here and raises no event. On Android, cancelling a started animator
		/// notifies the listeners that it was cancelled and that it ended.
		/// </summary>
		public virtual void Cancel () { }
	}

	public partial class FloatEvaluator : Java.Lang.Object, ITypeEvaluator { }

	public interface ITimeInterpolator : IJavaObject { }
	public interface ITypeEvaluator : IJavaObject { }
}

