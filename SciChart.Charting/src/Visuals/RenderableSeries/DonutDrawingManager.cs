/*
 * Exposes the Java DonutDrawingManager to C#, so donut segments can be drawn from either side. The
 * public constructor creates the Java peer. DrawDonutSegments and OnBeginDrawing forward to Java
 * through method IDs cached in static fields. Each picks a virtual or non-virtual JNI call by
 * comparing the runtime type with ThresholdType. For a C# subclass that overrides them, Java
 * reaches the override through delegates built once by the Get...Handler methods. Their n_
 * callbacks turn raw JNI handles back into C# objects before calling the virtual method.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	/// <summary>
	/// The Java class named here is the peer for this C# type. DoNotGenerateAcw means no wrapper
	/// class is built for it, while C# subclasses are created from their own registered Java types.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/DonutDrawingManager", DoNotGenerateAcw=true)]
	public class DonutDrawingManager : global::SciChart.Charting.Visuals.RenderableSeries.PieDonutDrawingManagerBase, global::SciChart.Charting.Visuals.RenderableSeries.IDonutDrawingManager {

		/// <summary>
		/// new hides the base class's field, so FindClass caches this class's reference rather than
		/// PieDonutDrawingManagerBase's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/DonutDrawingManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (DonutDrawingManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java DonutDrawingManager; transfer states who
		/// owns the reference.
		/// </summary>
		protected DonutDrawingManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='DonutDrawingManager']/constructor[@name='DonutDrawingManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DonutDrawingManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stop if this object is already bound to a Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java instance is made from the Java type registered for
				// that subclass, using its no-argument constructor. This lets Java's calls to
				// drawDonutSegments or onBeginDrawing reach the subclass's overrides.
				if (GetType () != typeof (DonutDrawingManager)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: look up the Java no-argument constructor once and create the
				// instance from class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_drawDonutSegments_Ljava_util_List_F;
#pragma warning disable 0169
		static Delegate GetDrawDonutSegments_Ljava_util_List_FHandler ()
		{
			// Cached so that every request reuses one delegate. The Action signature matches the
			// native callback: JNI env, this, the list handle and the raw float.
			if (cb_drawDonutSegments_Ljava_util_List_F == null)
				cb_drawDonutSegments_Ljava_util_List_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float>) n_DrawDonutSegments_Ljava_util_List_F);
			return cb_drawDonutSegments_Ljava_util_List_F;
		}

		static void n_DrawDonutSegments_Ljava_util_List_F (IntPtr jnienv, IntPtr native__this, IntPtr native_segments, float selectedSegmentOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.DonutDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java list without taking ownership, since the reference
			// belongs to Java's calling frame. The float arrives unchanged.
			var segments = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData>.FromJniHandle (native_segments, JniHandleOwnership.DoNotTransfer);
			__this.DrawDonutSegments (segments, selectedSegmentOffset);
		}
#pragma warning restore 0169

		static IntPtr id_drawDonutSegments_Ljava_util_List_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='DonutDrawingManager']/method[@name='drawDonutSegments' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.renderableSeries.data.PieSegmentRenderPassData&gt;'] and parameter[2][@type='float']]"
		[Register ("drawDonutSegments", "(Ljava/util/List;F)V", "GetDrawDonutSegments_Ljava_util_List_FHandler")]
		public virtual unsafe void DrawDonutSegments (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData> segments, float selectedSegmentOffset)
		{
			if (id_drawDonutSegments_Ljava_util_List_F == IntPtr.Zero)
				id_drawDonutSegments_Ljava_util_List_F = JNIEnv.GetMethodID (class_ref, "drawDonutSegments", "(Ljava/util/List;F)V");
			// The C# list becomes a Java list local reference. The finally block deletes it
			// whether or not the Java call throws, so repeated draws do not pile up local
			// references.
			IntPtr native_segments = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData>.ToLocalJniHandle (segments);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_segments);
				// selectedSegmentOffset goes through as a primitive float with no conversion.
				__args [1] = new JValue (selectedSegmentOffset);
				// Exact type: virtual call. C# subclass: non-virtual call to this class's Java
				// method, so an override that calls base does not loop back into itself through
				// n_DrawDonutSegments. That path looks up its method ID on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_drawDonutSegments_Ljava_util_List_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawDonutSegments", "(Ljava/util/List;F)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_segments);
			}
		}

		static Delegate cb_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_;
#pragma warning disable 0169
		static Delegate GetOnBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_Handler ()
		{
			if (cb_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_ == null)
				cb_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_);
			return cb_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_;
		}

		static void n_OnBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_currentPieRenderPassData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.DonutDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Canvas and render pass data are both looked up as C# wrappers around Java's
			// references with DoNotTransfer, because the calling Java frame still owns them.
			var canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			var currentPieRenderPassData = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.DonutRenderPassData> (native_currentPieRenderPassData, JniHandleOwnership.DoNotTransfer);
			__this.OnBeginDrawing (canvas, currentPieRenderPassData);
		}
#pragma warning restore 0169

		static IntPtr id_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='DonutDrawingManager']/method[@name='onBeginDrawing' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='com.scichart.charting.visuals.renderableSeries.data.DonutRenderPassData']]"
		[Register ("onBeginDrawing", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/DonutRenderPassData;)V", "GetOnBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_Handler")]
		public virtual unsafe void OnBeginDrawing (global::Android.Graphics.Canvas canvas, global::SciChart.Charting.Visuals.RenderableSeries.Data.DonutRenderPassData currentPieRenderPassData)
		{
			if (id_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_ == IntPtr.Zero)
				id_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_ = JNIEnv.GetMethodID (class_ref, "onBeginDrawing", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/DonutRenderPassData;)V");
			// Unlike DrawDonutSegments, both arguments are already Java objects, so no temporary
			// reference has to be released afterwards.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (canvas);
			__args [1] = new JValue (currentPieRenderPassData);
			// Same dispatch rule as DrawDonutSegments: only the exact type uses the cached ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onBeginDrawing_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_DonutRenderPassData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBeginDrawing", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/DonutRenderPassData;)V"), __args);
		}

	}
}
