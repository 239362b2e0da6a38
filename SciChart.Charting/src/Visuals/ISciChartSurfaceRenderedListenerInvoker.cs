/*
 * Lets .NET code hold a Java object that implements the surface-rendered listener and call its
 * onRendered method, and lets Java call a managed implementation of the same method. The
 * constructor checks the handle's type and keeps a global reference to the object's Java class.
 * The first OnRendered call uses that class reference to look up and cache the method ID, and
 * Dispose releases the reference. In the other direction, the static callback turns each incoming
 * JNI handle into a managed wrapper without taking ownership, then calls the managed OnRendered.
 */
using System;

using Android.Runtime;

using Java.Interop;
using Java.Lang;

using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.visuals']/interface[@name='ISciChartSurfaceRenderedListener']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/ISciChartSurfaceRenderedListener", DoNotGenerateAcw=true)]
	internal class ISciChartSurfaceRenderedListenerInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance and reset
		/// to zero by Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolved once for the type, and used by Validate for its instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/ISciChartSurfaceRenderedListener");

		/// <summary>
		/// Reports the wrapped object's runtime class, not the interface class, as this wrapper's
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISciChartSurfaceRenderedListenerInvoker); }
		}

		/// <summary>
		/// The transfer argument says whether ownership of the handle passes to the returned
		/// wrapper.
		/// </summary>
		public static new global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object does not implement the
		/// interface is rejected before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The exception message names the object's actual Java class, to help trace a wrong
			// cast.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.visuals.ISciChartSurfaceRenderedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard together with the reset below means a second Dispose does not delete the
			// same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISciChartSurfaceRenderedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame, so it is promoted to a global one.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped once the global copy exists, so it does not use up a
			// slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate on the first request and returns the cached static
		/// instance after that.
		/// </summary>
		static Delegate GetOnRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_IHandler ()
		{
			if (cb_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I == null)
				cb_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I);
			return cb_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I;
		}

		static void n_OnRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I (IntPtr jnienv, IntPtr native__this, IntPtr native_surface, IntPtr native_renderContext, IntPtr native_assetManager, int renderLayer)
		{
			// All handles come from the Java caller, so DoNotTransfer means the wrappers neither
			// take ownership nor release them.
			global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.ISciChartSurfaceBase surface = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurfaceBase> (native_surface, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IRenderContext2D renderContext = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IAssetManager2D assetManager = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager, JniHandleOwnership.DoNotTransfer);
			// renderLayer is passed through unchanged as a Java int.
			__this.OnRendered (surface, renderContext, assetManager, renderLayer);
		}
#pragma warning restore 0169

		IntPtr id_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I;
		public unsafe void OnRendered (global::SciChart.Charting.Visuals.ISciChartSurfaceBase surface, global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, int renderLayer)
		{
			// The ID is looked up on the first call and cached per instance. The signature string
			// must match the Java method exactly, or the lookup fails.
			if (id_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I == IntPtr.Zero)
				id_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I = JNIEnv.GetMethodID (class_ref, "onRendered", "(Lcom/scichart/charting/visuals/ISciChartSurfaceBase;Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;I)V");
			// The four arguments go on the stack in the Java parameter order: surface, render
			// context, asset manager, then layer.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (surface);
			__args [1] = new JValue (renderContext);
			__args [2] = new JValue (assetManager);
			__args [3] = new JValue (renderLayer);
			// Makes a void call on the wrapped Java object with the cached method ID.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRendered_Lcom_scichart_charting_visuals_ISciChartSurfaceBase_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I, __args);
		}

	}
}
