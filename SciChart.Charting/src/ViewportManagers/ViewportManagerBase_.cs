/*
 * Provides ViewportManagerBaseInvoker, a concrete class that drives a Java ViewportManagerBase
 * instance from C#. Every method, the axis update hooks and the zoom methods alike, looks up its
 * Java method ID once, caches it in a static field and calls it virtually on Handle. Because of
 * this, the Java object's own implementation always runs. Unlike the ViewportManagerBase2D
 * methods, no call here checks the runtime type or uses nonvirtual dispatch.
 */
using Android.Runtime;
using System;
using Java.Interop;


namespace SciChart.Charting.ViewportManagers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/viewportManagers/ViewportManagerBase", DoNotGenerateAcw=true)]
	internal class ViewportManagerBaseInvoker : global::SciChart.Charting.ViewportManagers.ViewportManagerBase {

		/// <summary>
		/// Wraps an existing Java instance; transfer tells the base class whether to take over the
		/// reference.
		/// </summary>
		public ViewportManagerBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : 
				base (handle, transfer)
		{
		}

		/// <summary>
		/// Because ThresholdType is this type, any inherited logic that compares GetType() against
		/// it finds an exact match for invoker instances.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ViewportManagerBaseInvoker); }
		}

		/// <summary>
		/// Method ID for onUpdateXAxis, cached on first call and shared by all invokers.
		/// </summary>
		static IntPtr id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='onUpdateXAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		protected override unsafe void OnUpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis)
		{
			// This class declares no class_ref, so the inherited one is used and the method ID is
			// looked up on that Java class.
			if (id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (xAxis);
			// A virtual call: if the wrapped Java object's class overrides onUpdateXAxis, that
			// version runs.
			JNIEnv.CallVoidMethod  (Handle, id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

		static IntPtr id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='onUpdateYAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		protected override unsafe void OnUpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis)
		{
			// Same lookup as OnUpdateXAxis, for onUpdateYAxis.
			if (id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yAxis);
			JNIEnv.CallVoidMethod  (Handle, id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

		/// <summary>
		/// The zoom methods below share one shape: cache the ID, pack any duration argument, then
		/// call virtually; "(J)V" takes one Java long and returns nothing.
		/// </summary>
		static IntPtr id_animateZoomExtents_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='animateZoomExtents' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("animateZoomExtents", "(J)V", "GetAnimateZoomExtents_JHandler")]
		public override unsafe void AnimateZoomExtents (long duration)
		{
			if (id_animateZoomExtents_J == IntPtr.Zero)
				id_animateZoomExtents_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtents", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			// duration is passed through unchanged as a Java long, with no range check on the C#
			// side.
			JNIEnv.CallVoidMethod  (Handle, id_animateZoomExtents_J, __args);
		}

		static IntPtr id_animateZoomExtentsX_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='animateZoomExtentsX' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("animateZoomExtentsX", "(J)V", "GetAnimateZoomExtentsX_JHandler")]
		public override unsafe void AnimateZoomExtentsX (long duration)
		{
			if (id_animateZoomExtentsX_J == IntPtr.Zero)
				id_animateZoomExtentsX_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtentsX", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			// Same call as AnimateZoomExtents, for the X axis method.
			JNIEnv.CallVoidMethod  (Handle, id_animateZoomExtentsX_J, __args);
		}

		static IntPtr id_animateZoomExtentsY_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='animateZoomExtentsY' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("animateZoomExtentsY", "(J)V", "GetAnimateZoomExtentsY_JHandler")]
		public override unsafe void AnimateZoomExtentsY (long duration)
		{
			if (id_animateZoomExtentsY_J == IntPtr.Zero)
				id_animateZoomExtentsY_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtentsY", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			// Same call as AnimateZoomExtents, for the Y axis method.
			JNIEnv.CallVoidMethod  (Handle, id_animateZoomExtentsY_J, __args);
		}

		/// <summary>
		/// The zoom methods without arguments need no JValue buffer and pass only the handle and
		/// the method ID.
		/// </summary>
		static IntPtr id_zoomExtents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='zoomExtents' and count(parameter)=0]"
		[Register ("zoomExtents", "()V", "GetZoomExtentsHandler")]
		public override void ZoomExtents ()
		{
			if (id_zoomExtents == IntPtr.Zero)
				id_zoomExtents = JNIEnv.GetMethodID (class_ref, "zoomExtents", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_zoomExtents);
		}

		static IntPtr id_zoomExtentsX;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='zoomExtentsX' and count(parameter)=0]"
		[Register ("zoomExtentsX", "()V", "GetZoomExtentsXHandler")]
		public override void ZoomExtentsX ()
		{
			if (id_zoomExtentsX == IntPtr.Zero)
				id_zoomExtentsX = JNIEnv.GetMethodID (class_ref, "zoomExtentsX", "()V");
			// Virtual call into the Java zoomExtentsX.
			JNIEnv.CallVoidMethod  (Handle, id_zoomExtentsX);
		}

		static IntPtr id_zoomExtentsY;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='zoomExtentsY' and count(parameter)=0]"
		[Register ("zoomExtentsY", "()V", "GetZoomExtentsYHandler")]
		public override void ZoomExtentsY ()
		{
			if (id_zoomExtentsY == IntPtr.Zero)
				id_zoomExtentsY = JNIEnv.GetMethodID (class_ref, "zoomExtentsY", "()V");
			// Virtual call into the Java zoomExtentsY, completing the same pattern as ZoomExtents.
			JNIEnv.CallVoidMethod  (Handle, id_zoomExtentsY);
		}

	}

}
