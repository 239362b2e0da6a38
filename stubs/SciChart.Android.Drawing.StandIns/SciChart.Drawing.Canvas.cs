// Stand-in of a binding type of the charting library's drawing package (com.scichart.drawing.canvas)
// that the app's chart control (NordeTor.UI.Droid, DroidSciChart) uses and no part holds: the canvas render
// surface, with the members called. Like the rest of the binding it reaches no Java here (see
// stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Drawing.Canvas {
	[Register ("com/scichart/drawing/canvas/RenderSurface", DoNotGenerateAcw = true)]
	public partial class RenderSurface : Android.Views.View, global::SciChart.Drawing.Common.IRenderSurface {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/drawing/canvas/RenderSurface", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (RenderSurface);
		protected RenderSurface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RenderSurface (Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			var __args = new [] { new JValue (context) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}
}
