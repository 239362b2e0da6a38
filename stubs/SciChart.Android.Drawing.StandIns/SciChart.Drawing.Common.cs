// Stand-in of binding types of the charting library's drawing package (com.scichart.drawing.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Drawing.Common {
	[Register ("com/scichart/drawing/common/FontStyle", DoNotGenerateAcw = true)]
	public class FontStyle : Java.Lang.Object {
		protected FontStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FontStyle (global::Android.Content.Context context, float textSize, global::System.Drawing.Color textColor, global::Android.Util.ComplexUnitType unit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The size is given in the unit and handed to Java in pixels of the context's screen.
			const string __id = "(FI)V";
			var __args = new [] { new JValue (global::Android.Util.TypedValue.ApplyDimension (unit, textSize, context.Resources.DisplayMetrics)), new JValue (textColor.ToArgb ()) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}

	[Register ("com/scichart/drawing/common/IAssetManager2D", DoNotGenerateAcw = true)]
	public interface IAssetManager2D : IJavaObject { }

	[Register ("com/scichart/drawing/common/IBrush2D", DoNotGenerateAcw = true)]
	public interface IBrush2D : IJavaObject { }

	[Register ("com/scichart/drawing/common/IDrawable", DoNotGenerateAcw = true)]
	public interface IDrawable : IJavaObject { }

	[Register ("com/scichart/drawing/common/IPen2D", DoNotGenerateAcw = true)]
	public interface IPen2D : IJavaObject { }

	/// <summary>
	/// In this stub the interface declares no members, unlike the library's render context, which
	/// offers drawing calls such as lines, rectangles, pens and brushes. Here such an object can
	/// only be held and passed on.
	/// </summary>
	[Register ("com/scichart/drawing/common/IRenderContext2D", DoNotGenerateAcw = true)]
	public interface IRenderContext2D : IJavaObject { }

	[Register ("com/scichart/drawing/common/ITexture2D", DoNotGenerateAcw = true)]
	public interface ITexture2D : IJavaObject { }

	[Register ("com/scichart/drawing/common/PenStyle", DoNotGenerateAcw = true)]
	public abstract class PenStyle : Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/drawing/common/PenStyle", ref java_class_handle);
		protected PenStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public bool AntiAliasing {
			get => JNIEnv.GetBooleanField (Handle, JNIEnv.GetFieldID (class_ref, "antiAliasing", "Z"));
			set => JNIEnv.SetField (Handle, JNIEnv.GetFieldID (class_ref, "antiAliasing", "Z"), value);
		}
		public abstract int Color { get; }
	}

	[Register ("com/scichart/drawing/common/BrushStyle", DoNotGenerateAcw = true)]
	public abstract class BrushStyle : Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/drawing/common/BrushStyle", ref java_class_handle);
		protected BrushStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual int Color => JNIEnv.CallIntMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
		public virtual bool IsVisible => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isVisible", "()Z"));
		public virtual unsafe void InitPaint (Android.Graphics.Paint paint, int x, int y, int width, int height)
		{
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (paint);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			__args [3] = new JValue (width);
			__args [4] = new JValue (height);
			JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "initPaint", "(Landroid/graphics/Paint;IIII)V"), __args);
		}
	}

	[Register ("com/scichart/drawing/common/LinearGradientBrushStyle", DoNotGenerateAcw = true)]
	public class LinearGradientBrushStyle : BrushStyle {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/drawing/common/LinearGradientBrushStyle", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (LinearGradientBrushStyle);
		protected LinearGradientBrushStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/drawing/common/TextureBrushStyle", DoNotGenerateAcw = true)]
	public class TextureBrushStyle : BrushStyle {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/drawing/common/TextureBrushStyle", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (TextureBrushStyle);
		protected TextureBrushStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/drawing/common/IRenderSurface", DoNotGenerateAcw = true)]
	public interface IRenderSurface : IJavaObject {
		void Invalidate ();
	}

	[Register ("com/scichart/drawing/common/IRenderSurfaceRenderer", DoNotGenerateAcw = true)]
	public interface IRenderSurfaceRenderer : IJavaObject { }
}
