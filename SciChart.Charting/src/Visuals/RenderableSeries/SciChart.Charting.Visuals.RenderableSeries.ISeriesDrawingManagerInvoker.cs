/*
 * Lets .NET code call a Java object that implements the ISeriesDrawingManager Java interface
 * through JNI, and lets Java calls reach a managed implementation. Each interface method has two
 * paths. A public instance method looks up the JNI method ID once, packs its arguments into a
 * stack-allocated JValue array and invokes the Java method on the wrapped handle. A static n_
 * callback, exposed through a lazily built delegate, turns raw JNI handles back into managed
 * wrappers and forwards to the managed method. Method IDs resolve against class_ref, the wrapped
 * instance's runtime class, which the constructor pins and Dispose(bool) releases.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries {
	/// <summary>
	/// The Register attribute binds this type to the Java interface name, and DoNotGenerateAcw
	/// tells the build not to emit a Java callable wrapper, because this class only wraps Java
	/// objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/ISeriesDrawingManager", DoNotGenerateAcw = true)]
	internal class ISeriesDrawingManagerInvoker : global::Java.Lang.Object, ISeriesDrawingManager {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance. Every GetMethodID
		/// call below uses it, so the IDs point at that class's implementations. It is zero before
		/// construction finishes and after Dispose(bool).
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gives the Java.Lang.Object base the wrapped object's own class rather than the interface
		/// class.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISeriesDrawingManagerInvoker); }
		}

		/// <summary>
		/// Returns the managed wrapper for a JNI handle. The transfer argument states whether the
		/// wrapper takes ownership of that reference. The new modifier hides the base class's
		/// static GetObject.
		/// </summary>
		public static new SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) argument list, so the check happens before any base
		/// construction. A handle whose Java object does not implement the interface throws
		/// InvalidCastException naming its real Java class, and no wrapper is created.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.visuals.renderableSeries.ISeriesDrawingManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before the base dispose. Zeroing the field makes a
		/// second call skip DeleteGlobalRef instead of deleting the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// GetObjectClass returns a local reference, which lives only for the current JNI frame. It
		/// is promoted to a global reference so later calls can use it, and the local one is
		/// deleted so it does not occupy the local reference table.
		/// </summary>
		public ISeriesDrawingManagerInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Static and therefore shared by all instances. It stays null until the handler getter
		/// below first runs.
		/// </summary>
		static Delegate cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
#pragma warning disable 0169
		static Delegate GetBeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler ()
		{
			if (cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == null)
				cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_BeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_);
			return cb_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		}

		/// <summary>
		/// Wraps the caller's this, context and pass-data handles with DoNotTransfer, since those
		/// JNI references stay owned by the Java caller. It then dispatches to the managed
		/// BeginDraw.
		/// </summary>
		static void n_BeginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_currentRenderPassData)
		{
			SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SciChart.Drawing.Common.IRenderContext2D renderContext = global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer);
			SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData currentRenderPassData = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (native_currentRenderPassData, JniHandleOwnership.DoNotTransfer);
			__this.BeginDraw (renderContext, currentRenderPassData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		/// <summary>
		/// The descriptor string must match the Java signature exactly: two object parameters and a
		/// void return. A mismatch makes the first call's lookup fail instead of returning a usable
		/// ID.
		/// </summary>
		public unsafe void BeginDraw (SciChart.Drawing.Common.IRenderContext2D renderContext, SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData currentRenderPassData)
		{
			if (id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == IntPtr.Zero)
				id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNIEnv.GetMethodID (class_ref, "beginDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V");
			// The array lives only on this call's stack. Its length and element order follow the
			// descriptor's parameter list.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (currentRenderPassData);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_beginDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_, __args);
		}

		static Delegate cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_;
#pragma warning disable 0169
		static Delegate GetDrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_Handler ()
		{
			if (cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ == null)
				cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float, IntPtr, IntPtr>) n_DrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_);
			return cb_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_;
		}

		/// <summary>
		/// The four coordinates arrive as plain floats and are passed straight through. Only the
		/// brush and pen handles need wrapping.
		/// </summary>
		static void n_DrawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ (IntPtr jnienv, IntPtr native__this, float x1, float y1, float x2, float y2, IntPtr native_fillBrush, IntPtr native_strokePen)
		{
			SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SciChart.Drawing.Common.IBrush2D fillBrush = global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.IBrush2D> (native_fillBrush, JniHandleOwnership.DoNotTransfer);
			SciChart.Drawing.Common.IPen2D strokePen = global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.IPen2D> (native_strokePen, JniHandleOwnership.DoNotTransfer);
			__this.DrawBox (x1, y1, x2, y2, fillBrush, strokePen);
		}
#pragma warning restore 0169

		IntPtr id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_;
		/// <summary>
		/// The descriptor "(FFFF...IBrush2D;...IPen2D;)V" means four floats, then a brush, then a
		/// pen, so the JValue slots are filled in exactly that order.
		/// </summary>
		public unsafe void DrawBox (float x1, float y1, float x2, float y2, SciChart.Drawing.Common.IBrush2D fillBrush, SciChart.Drawing.Common.IPen2D strokePen)
		{
			if (id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ == IntPtr.Zero)
				id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_ = JNIEnv.GetMethodID (class_ref, "drawBox", "(FFFFLcom/scichart/drawing/common/IBrush2D;Lcom/scichart/drawing/common/IPen2D;)V");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (x1);
			__args [1] = new JValue (y1);
			__args [2] = new JValue (x2);
			__args [3] = new JValue (y2);
			__args [4] = new JValue (fillBrush);
			__args [5] = new JValue (strokePen);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_drawBox_FFFFLcom_scichart_drawing_common_IBrush2D_Lcom_scichart_drawing_common_IPen2D_, __args);
		}

		static Delegate cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_;
#pragma warning disable 0169
		static Delegate GetDrawLine_FFFFLcom_scichart_drawing_common_IPen2D_Handler ()
		{
			if (cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ == null)
				cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float, IntPtr>) n_DrawLine_FFFFLcom_scichart_drawing_common_IPen2D_);
			return cb_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_;
		}

		/// <summary>
		/// Same pattern as the box callback, but with a pen only and no fill brush.
		/// </summary>
		static void n_DrawLine_FFFFLcom_scichart_drawing_common_IPen2D_ (IntPtr jnienv, IntPtr native__this, float x1, float y1, float x2, float y2, IntPtr native_strokePen)
		{
			SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SciChart.Drawing.Common.IPen2D strokePen = global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.IPen2D> (native_strokePen, JniHandleOwnership.DoNotTransfer);
			__this.DrawLine (x1, y1, x2, y2, strokePen);
		}
#pragma warning restore 0169

		IntPtr id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_;
		/// <summary>
		/// Sends four float coordinates and then one pen, so the array holds five slots.
		/// </summary>
		public unsafe void DrawLine (float x1, float y1, float x2, float y2, SciChart.Drawing.Common.IPen2D strokePen)
		{
			if (id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ == IntPtr.Zero)
				id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_ = JNIEnv.GetMethodID (class_ref, "drawLine", "(FFFFLcom/scichart/drawing/common/IPen2D;)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (x1);
			__args [1] = new JValue (y1);
			__args [2] = new JValue (x2);
			__args [3] = new JValue (y2);
			__args [4] = new JValue (strokePen);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_drawLine_FFFFLcom_scichart_drawing_common_IPen2D_, __args);
		}

		static Delegate cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF;
#pragma warning disable 0169
		static Delegate GetDrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFFHandler ()
		{
			if (cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF == null)
				cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float, float, float, float>) n_DrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF);
			return cb_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF;
		}

		/// <summary>
		/// The texture handle comes first here, ahead of the coordinates, matching the Java
		/// parameter order rather than the order used by DrawBox.
		/// </summary>
		static void n_DrawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF (IntPtr jnienv, IntPtr native__this, IntPtr native_texture, float x1, float y1, float x2, float y2, float opacity)
		{
			SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SciChart.Drawing.Common.ITexture2D texture = global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.ITexture2D> (native_texture, JniHandleOwnership.DoNotTransfer);
			__this.DrawTexture (texture, x1, y1, x2, y2, opacity);
		}
#pragma warning restore 0169

		IntPtr id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF;
		/// <summary>
		/// The descriptor "(L...ITexture2D;FFFFF)V" puts the texture first and then five floats.
		/// The fifth float is opacity, so it goes in slot 5.
		/// </summary>
		public unsafe void DrawTexture (SciChart.Drawing.Common.ITexture2D texture, float x1, float y1, float x2, float y2, float opacity)
		{
			if (id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF == IntPtr.Zero)
				id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF = JNIEnv.GetMethodID (class_ref, "drawTexture", "(Lcom/scichart/drawing/common/ITexture2D;FFFFF)V");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (texture);
			__args [1] = new JValue (x1);
			__args [2] = new JValue (y1);
			__args [3] = new JValue (x2);
			__args [4] = new JValue (y2);
			__args [5] = new JValue (opacity);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_drawTexture_Lcom_scichart_drawing_common_ITexture2D_FFFFF, __args);
		}

		/// <summary>
		/// Cached delegate for the parameterless endDraw callback, created on first request.
		/// </summary>
		static Delegate cb_endDraw;
#pragma warning disable 0169
		static Delegate GetEndDrawHandler ()
		{
			if (cb_endDraw == null)
				cb_endDraw = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EndDraw);
			return cb_endDraw;
		}

		/// <summary>
		/// Takes no arguments besides the instance handle, so it wraps that handle and calls
		/// EndDraw directly.
		/// </summary>
		static void n_EndDraw (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndDraw ();
		}
#pragma warning restore 0169

		IntPtr id_endDraw;
		/// <summary>
		/// With no parameters the descriptor is "()V", and the CallVoidMethod overload without an
		/// argument array is used.
		/// </summary>
		public unsafe void EndDraw ()
		{
			if (id_endDraw == IntPtr.Zero)
				id_endDraw = JNIEnv.GetMethodID (class_ref, "endDraw", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_endDraw);
		}

		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Casts to SciChart.Core.Framework.IDisposable so the call reaches that interface's
		/// Dispose, not the managed peer disposal of Java.Lang.Object.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			((global::SciChart.Core.Framework.IDisposable) global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)).Dispose ();
		}
#pragma warning restore 0169

		IntPtr id_dispose;
		/// <summary>
		/// Calls the Java object's dispose() through JNI. This method does not run Dispose(bool)
		/// above, so class_ref is not released here.
		/// </summary>
		public unsafe void Dispose ()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispose);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Casts to Java.Lang.IAutoCloseable to reach Close, which the interface exposes through
		/// that base.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			((global::Java.Lang.IAutoCloseable) global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.ISeriesDrawingManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)).Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		/// <summary>
		/// Invokes the Java close() method with no arguments, caching its method ID on the first
		/// call like the other wrappers.
		/// </summary>
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close);
		}

		/// <summary>
		/// A static initializer that looks up the interface class once, when the type is first
		/// used. Static field initializers run before any static method, so Validate can rely on it
		/// being set.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/ISeriesDrawingManager");
	}
}
