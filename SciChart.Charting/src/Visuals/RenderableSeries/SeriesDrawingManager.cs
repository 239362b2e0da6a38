/*
 * Lets C# code drive the Java SeriesDrawingManager and lets C# subclasses replace its drawing
 * steps. beginDraw, drawBox, drawLine, drawTexture and endDraw are each exposed as virtual
 * methods. Outgoing calls pack their arguments into a stack-allocated JValue array, in Java
 * signature order, and call the Java method. Incoming Java calls land in static n_ callbacks,
 * which wrap the handles and call the managed virtual method. Dispose is different: it is sealed
 * and always calls Java dispose directly. Method IDs are looked up once and cached in static
 * fields, except on the non-virtual path that subclasses take.
 */
using System;
using Android.Runtime;
using Java.Lang;
using SciChart.Core.Framework;
using SciChart.Drawing.Common;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using IDisposable = SciChart.Core.Framework.IDisposable;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/SeriesDrawingManager", DoNotGenerateAcw=true)]
	public class SeriesDrawingManager : DisposableBase, ISeriesDrawingManager {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass stores the resolved Java class in java_class_handle on first use and returns
		/// it afterwards. Every constructor and method ID below is resolved against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/SeriesDrawingManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared with GetType() in each overridable method to tell an exact SeriesDrawingManager
		/// from a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesDrawingManager); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper owns the
		/// reference or only borrows it.
		/// </summary>
		protected SeriesDrawingManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/constructor[@name='SeriesDrawingManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SeriesDrawingManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created this object first, so the
			// constructor must not build another Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// A C# subclass gets a Java instance of its own peer type so that Java drawing calls
			// can reach its overrides. The empty JValue arrays match the no-argument signature.
			// The handle is linked before the Java constructor runs, so callbacks made during
			// construction find this object.
			if (GetType () != typeof (SeriesDrawingManager)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new global::Android.Runtime.JValue[0]), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new global::Android.Runtime.JValue[0]);
				return;
			}

			// Exact type: the cached no-argument constructor ID is used to build a plain Java
			// SeriesDrawingManager.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached delegate for Java's beginDraw callback, created on the first request by the
		/// handler below.
		/// </summary>
		static Delegate cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is found by name through BeginDraw's Register attribute and has no direct
		/// C# callers, hence the disabled unused-member warning.
		/// </summary>
		static Delegate GetBeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler ()
		{
			if (cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == null)
				cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_BeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_);
			return cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		}

		static void n_BeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_currentRenderPassData)
		{
			// All three handles belong to the incoming JNI call, so each wrapper is made with
			// DoNotTransfer and never releases them.
			global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IRenderContext2D renderContext = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData currentRenderPassData = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (native_currentRenderPassData, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual BeginDraw, so a C# override, if one exists, receives the
			// call that Java made.
			__this.BeginDraw (renderContext, currentRenderPassData);
		}
#pragma warning restore 0169

		static IntPtr id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/method[@name='beginDraw' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.charting.visuals.renderableSeries.data.ISeriesRenderPassData']]"
		[Register ("beginDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V", "GetBeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler")]
		public virtual unsafe void BeginDraw (SciChart.Drawing.Common.IRenderContext2D renderContext, SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData currentRenderPassData)
		{
			if (id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == IntPtr.Zero)
				id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNIEnv.GetMethodID (class_ref, "beginDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V");
			// Two slots, in the order of the Java signature: render context first, then pass data.
			// Each JValue carries the object's JNI handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (currentRenderPassData);
			// An exact SeriesDrawingManager uses a normal virtual call. A subclass calls the Java
			// base method non-virtually, because virtual dispatch would come back through the
			// callback into the override and loop whenever the override calls base.BeginDraw.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "beginDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), __args);
		}

		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "")]
		public sealed override void Dispose ()
		{
			// No threshold check and no callback handler exist here. The method is sealed and its
			// Register connector is empty, so no managed subclass can intercept it, and Java
			// dispatch on the object's class decides what runs.
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispose);
		}

		static Delegate cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_;
#pragma warning disable 0169
		static Delegate GetDrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_Handler ()
		{
			if (cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ == null)
				cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float, IntPtr, IntPtr>) n_DrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_);
			return cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_;
		}

		static void n_DrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ (IntPtr jnienv, IntPtr native__this, float x1, float y1, float x2, float y2, IntPtr native_fillBrush, IntPtr native_strokePen)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The four coordinates arrive as plain floats; only the brush and pen need wrapping,
			// and both are borrowed with DoNotTransfer.
			global::SciChart.Drawing.Common.IBrush2D fillBrush = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IBrush2D> (native_fillBrush, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IPen2D strokePen = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IPen2D> (native_strokePen, JniHandleOwnership.DoNotTransfer);
			__this.DrawBox (x1, y1, x2, y2, fillBrush, strokePen);
		}
#pragma warning restore 0169

		static IntPtr id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/method[@name='drawBox' and count(parameter)=6 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='com.scichart.drawing.common.IBrush2D'] and parameter[6][@type='com.scichart.drawing.common.IPen2D']]"
		[Register ("drawBox", "(FFFFLcom/scichart/drawing/common/IBrush2D;Lcom/scichart/drawing/common/IPen2D;)V", "GetDrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_Handler")]
		public virtual unsafe void DrawBox (float x1, float y1, float x2, float y2, global::SciChart.Drawing.Common.IBrush2D fillBrush, global::SciChart.Drawing.Common.IPen2D strokePen)
		{
			if (id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ == IntPtr.Zero)
				id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ = JNIEnv.GetMethodID (class_ref, "drawBox", "(FFFFLcom/scichart/drawing/common/IBrush2D;Lcom/scichart/drawing/common/IPen2D;)V");
			// Six slots ordered x1, y1, x2, y2, brush, pen to match the signature (FFFF, IBrush2D,
			// IPen2D). Reordering them would feed values into the wrong Java parameters.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (x1);
			__args [1] = new JValue (y1);
			__args [2] = new JValue (x2);
			__args [3] = new JValue (y2);
			__args [4] = new JValue (fillBrush);
			__args [5] = new JValue (strokePen);
			// Same dispatch choice as BeginDraw: virtual for the exact type, non-virtual to the
			// Java base method for subclasses, so base.DrawBox in an override does not loop back.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawBox", "(FFFFLcom/scichart/drawing/common/IBrush2D;Lcom/scichart/drawing/common/IPen2D;)V"), __args);
		}

		static Delegate cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_;
#pragma warning disable 0169
		static Delegate GetDrawLine_FFFFLcom_scichart_drawing_common_IPen2D_Handler ()
		{
			if (cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ == null)
				cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float, IntPtr>) n_DrawLine_FFFFLcom_scichart_drawing_common_IPen2D_);
			return cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_;
		}

		static void n_DrawLine_FFFFLcom_scichart_drawing_common_IPen2D_ (IntPtr jnienv, IntPtr native__this, float x1, float y1, float x2, float y2, IntPtr native_strokePen)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the pen is an object; it is borrowed from the JNI call and not released here.
			global::SciChart.Drawing.Common.IPen2D strokePen = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IPen2D> (native_strokePen, JniHandleOwnership.DoNotTransfer);
			__this.DrawLine (x1, y1, x2, y2, strokePen);
		}
#pragma warning restore 0169

		static IntPtr id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/method[@name='drawLine' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='com.scichart.drawing.common.IPen2D']]"
		[Register ("drawLine", "(FFFFLcom/scichart/drawing/common/IPen2D;)V", "GetDrawLine_FFFFLcom_scichart_drawing_common_IPen2D_Handler")]
		public virtual unsafe void DrawLine (float x1, float y1, float x2, float y2, global::SciChart.Drawing.Common.IPen2D strokePen)
		{
			if (id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ == IntPtr.Zero)
				id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ = JNIEnv.GetMethodID (class_ref, "drawLine", "(FFFFLcom/scichart/drawing/common/IPen2D;)V");
			// Five slots ordered x1, y1, x2, y2, pen, following (FFFF, IPen2D). There is no brush
			// slot, unlike DrawBox.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (x1);
			__args [1] = new JValue (y1);
			__args [2] = new JValue (x2);
			__args [3] = new JValue (y2);
			__args [4] = new JValue (strokePen);
			// The non-virtual branch resolves the drawLine ID on the subclass path at every call
			// instead of using the cached field.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawLine", "(FFFFLcom/scichart/drawing/common/IPen2D;)V"), __args);
		}

		static Delegate cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF;
#pragma warning disable 0169
		static Delegate GetDrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFFHandler ()
		{
			if (cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF == null)
				cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float, float, float, float>) n_DrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF);
			return cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF;
		}

		static void n_DrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF (IntPtr jnienv, IntPtr native__this, IntPtr native_texture, float x1, float y1, float x2, float y2, float opacity)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed texture handle. The four coordinates and the opacity pass through
			// unchanged as floats.
			global::SciChart.Drawing.Common.ITexture2D texture = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.ITexture2D> (native_texture, JniHandleOwnership.DoNotTransfer);
			__this.DrawTexture (texture, x1, y1, x2, y2, opacity);
		}
#pragma warning restore 0169

		static IntPtr id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/method[@name='drawTexture' and count(parameter)=6 and parameter[1][@type='com.scichart.drawing.common.ITexture2D'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='float']]"
		[Register ("drawTexture", "(Lcom/scichart/drawing/common/ITexture2D;FFFFF)V", "GetDrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFFHandler")]
		public virtual unsafe void DrawTexture (global::SciChart.Drawing.Common.ITexture2D texture, float x1, float y1, float x2, float y2, float opacity)
		{
			if (id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF == IntPtr.Zero)
				id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF = JNIEnv.GetMethodID (class_ref, "drawTexture", "(Lcom/scichart/drawing/common/ITexture2D;FFFFF)V");
			// Six slots: texture first, then x1, y1, x2, y2 and opacity last, matching
			// (ITexture2D, FFFFF). Opacity is the fifth float, not the first.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (texture);
			__args [1] = new JValue (x1);
			__args [2] = new JValue (y1);
			__args [3] = new JValue (x2);
			__args [4] = new JValue (y2);
			__args [5] = new JValue (opacity);
			// Same threshold test as the other drawing calls, so a C# override that calls
			// base.DrawTexture reaches the Java implementation exactly once.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawTexture", "(Lcom/scichart/drawing/common/ITexture2D;FFFFF)V"), __args);
		}

		static Delegate cb_endDraw;
#pragma warning disable 0169
		static Delegate GetEndDrawHandler ()
		{
			if (cb_endDraw == null)
				cb_endDraw = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EndDraw);
			return cb_endDraw;
		}

		static void n_EndDraw (IntPtr jnienv, IntPtr native__this)
		{
			// endDraw carries no arguments, so only the instance handle is wrapped, borrowed,
			// before calling the virtual EndDraw.
			global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndDraw ();
		}
#pragma warning restore 0169

		static IntPtr id_endDraw;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SeriesDrawingManager']/method[@name='endDraw' and count(parameter)=0]"
		[Register ("endDraw", "()V", "GetEndDrawHandler")]
		public virtual void EndDraw ()
		{
			if (id_endDraw == IntPtr.Zero)
				id_endDraw = JNIEnv.GetMethodID (class_ref, "endDraw", "()V");
			// Virtual call for the exact type. For a subclass, the Java base endDraw is called
			// non-virtually, so an override calling base.EndDraw does not re-enter itself through
			// Java.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_endDraw);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "endDraw", "()V"));
		}
	}
}
