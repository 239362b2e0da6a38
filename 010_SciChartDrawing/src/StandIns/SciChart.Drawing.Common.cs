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

	[Register ("com/scichart/drawing/common/IRenderContext2D", DoNotGenerateAcw = true)]
	public interface IRenderContext2D : IJavaObject { }

	[Register ("com/scichart/drawing/common/ITexture2D", DoNotGenerateAcw = true)]
	public interface ITexture2D : IJavaObject { }
}
