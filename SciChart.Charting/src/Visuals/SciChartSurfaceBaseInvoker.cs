/*
 * Lets managed code drive a Java SciChartSurfaceBase object whose concrete Java class has no
 * managed wrapper of its own. Each override looks up its JNI method ID once, keeps it in a static
 * field shared by every instance, and then calls the Java method on the wrapped object's Handle.
 * Returned Java objects are wrapped as managed objects.
 */
using System;
using Android.Runtime;
using Java.Interop;
// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']"
namespace SciChart.Charting.Visuals
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/SciChartSurfaceBase", DoNotGenerateAcw=true)]
	internal class SciChartSurfaceBaseInvoker : global::SciChart.Charting.Visuals.SciChartSurfaceBase {

		/// <summary>
		/// Wraps an existing Java object; transfer tells the wrapper whether it takes over the JNI
		/// reference in handle or makes its own.
		/// </summary>
		public SciChartSurfaceBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		/// <summary>
		/// Returning the invoker's own type lets the binding runtime treat calls made through this
		/// wrapper as plain calls on the Java object.
		/// </summary>
		protected override global::System.Type ThresholdType { get {
			return typeof (SciChartSurfaceBaseInvoker);
		} }
		/// <summary>
		/// Stays IntPtr.Zero until the first call, when the looked-up method ID is stored here.
		/// </summary>
		static IntPtr id_invalidateRenderSurface;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='invalidateRenderSurface' and count(parameter)=0]"
		[global::Android.Runtime.Register ("invalidateRenderSurface", "()V", "GetInvalidateRenderSurfaceHandler")]
		protected override void InvalidateRenderSurface ()
		{
			// The lookup by name and "()V" signature happens only while the cached ID is still
			// zero.
			if (id_invalidateRenderSurface == IntPtr.Zero)
				id_invalidateRenderSurface = JNIEnv.GetMethodID (class_ref, "invalidateRenderSurface", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_invalidateRenderSurface);
		}

		static IntPtr id_getModifierSurface;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/property[@name='ModifierSurface']/getter"
		public override global::SciChart.Charting.Visuals.IChartModifierSurface ModifierSurface {
			[global::Android.Runtime.Register ("getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;", "GetGetModifierSurfaceHandler")]
			get {
				if (id_getModifierSurface == IntPtr.Zero)
					id_getModifierSurface = JNIEnv.GetMethodID (class_ref, "getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;");
				// TransferLocalRef hands the local reference from CallObjectMethod to the managed
				// wrapper, so it is released instead of left open.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IChartModifierSurface> (JNIEnv.CallObjectMethod (Handle, id_getModifierSurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_exportToBitmap;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='exportToBitmap' and count(parameter)=0]"
		[global::Android.Runtime.Register ("exportToBitmap", "()Landroid/graphics/Bitmap;", "GetExportToBitmapHandler")]
		public override global::Android.Graphics.Bitmap ExportToBitmap ()
		{
			if (id_exportToBitmap == IntPtr.Zero)
				id_exportToBitmap = JNIEnv.GetMethodID (class_ref, "exportToBitmap", "()Landroid/graphics/Bitmap;");
			// Uses the same pattern as ModifierSurface.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (Handle, id_exportToBitmap), JniHandleOwnership.TransferLocalRef);
		}

	}
}
