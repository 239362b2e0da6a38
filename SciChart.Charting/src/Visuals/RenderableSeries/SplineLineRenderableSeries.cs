/*
 * Binds the Java SplineLineRenderableSeries, a subclass of XyRenderableSeriesBase, so that managed
 * code can construct it and internalDraw can be called and overridden from either side. Each
 * constructor creates the Java peer in two steps, binding the handle between allocation and the
 * Java constructor call. A managed subclass gets a peer of its own Java type instead.
 * Java-originated internalDraw calls flow from the registered handler to n_InternalDraw and then
 * to the virtual InternalDraw. The base InternalDraw forwards to Java, calling non-virtually when
 * the instance is a subclass. Class, constructor and method IDs are cached in statics after their
 * first lookup.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SplineLineRenderableSeries']"
	[global::Android.Runtime.Register("com/scichart/charting/visuals/renderableSeries/SplineLineRenderableSeries", DoNotGenerateAcw=true)]
	public class SplineLineRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.XyRenderableSeriesBase {
		/// <summary>
		/// Hides the inherited class handle and class_ref so that this type resolves the Java
		/// SplineLineRenderableSeries class, not XyRenderableSeriesBase.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/SplineLineRenderableSeries", ref java_class_handle);
			}
		}

		/// <summary>
		/// InternalDraw compares the runtime type against ThresholdType and, for subclasses, calls
		/// the implementation of the Java class given by ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineLineRenderableSeries); }
		}

		/// <summary>
		/// Binds to an existing Java object by handle with no new Java instance; subclasses chain
		/// to it when they are wrapped the same way.
		/// </summary>
		protected SplineLineRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SplineLineRenderableSeries']/constructor[@name='SplineLineRenderableSeries' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SplineLineRenderableSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, the constructor has nothing to create and
			// returns.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass takes this branch, where GetType() differs from
				// SplineLineRenderableSeries. Its peer is built from the subclass's own Java type
				// so Java can dispatch overridden methods back to it.
				if (GetType () != typeof (SplineLineRenderableSeries)) {
					// Allocation, handle binding and the Java constructor call happen in that
					// order, so managed callbacks fired during the Java constructor find this
					// bound instance.
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The exact type resolves the no-argument <init> ID on first construction and
				// reuses it afterwards.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_SplineXyRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SplineLineRenderableSeries']/constructor[@name='SplineLineRenderableSeries' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.data.SplineXyRenderPassData'] and parameter[2][@type='com.scichart.charting.visuals.renderableSeries.hitTest.IHitProvider'] and parameter[3][@type='com.scichart.charting.visuals.renderableSeries.hitTest.INearestPointProvider']]"
		[Register (".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V", "")]
		protected unsafe SplineLineRenderableSeries (global::SciChart.Charting.Visuals.RenderableSeries.Data.SplineXyRenderPassData currentRenderPassData, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.IHitProvider hitProvider, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.INearestPointProvider nearestPointProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Packed in the Java descriptor's order: SplineXyRenderPassData, then hit
				// provider, then nearest point provider; the descriptor and the array must agree.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (currentRenderPassData);
				__args [1] = new JValue (hitProvider);
				__args [2] = new JValue (nearestPointProvider);
				// As in the default constructor, a subclass creates its own Java type with this
				// descriptor and these arguments, while the exact type goes through the cached ID.
				if (GetType () != typeof (SplineLineRenderableSeries)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V", __args);
					return;
				}

				if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_SplineXyRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_SplineXyRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_SplineXyRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_SplineXyRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Static, so the delegate created for n_InternalDraw stays reachable for as long as Java
		/// may call it.
		/// </summary>
		static Delegate? cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the third argument of InternalDraw's Register attribute, and found by that name
		/// when the Java method is bound. It creates the delegate once and then returns the stored
		/// one.
		/// </summary>
		static Delegate GetInternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler ()
		{
			if (cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == null)
				cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_InternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_));
			return cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		}

		/// <summary>
		/// Called from Java with caller-owned JNI handles, so DoNotTransfer only wraps them. It
		/// then invokes InternalDraw virtually so a managed override runs.
		/// </summary>
		static void n_InternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_assetManager, IntPtr native_renderPassData)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.SplineLineRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SplineLineRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Drawing.Common.IRenderContext2D? renderContext = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Drawing.Common.IAssetManager2D? assetManager = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData? renderPassData = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (native_renderPassData, JniHandleOwnership.DoNotTransfer)!;
			__this.InternalDraw (renderContext, assetManager, renderPassData);
		}
#pragma warning restore 0169

		static IntPtr id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		[Register ("internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V", "GetInternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler")]
		protected override unsafe void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D? renderContext, global::SciChart.Drawing.Common.IAssetManager2D? assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData? renderPassData)
		{
			// Virtual-call ID, cached after its first lookup; the subclass branch looks up its
			// non-virtual ID each time instead.
			if (id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == IntPtr.Zero)
				id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNIEnv.GetMethodID (class_ref, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (renderContext);
				__args [1] = new JValue (assetManager);
				__args [2] = new JValue (renderPassData);
				// When the instance is exactly SplineLineRenderableSeries, a virtual Java call is
				// enough. For a managed subclass, virtual dispatch would go to its Java override
				// and back into the managed override, looping when that override calls base.
				// Calling non-virtually on ThresholdClass runs the Java SplineLineRenderableSeries
				// implementation directly.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), __args);
			} finally {
			}
		}
	}
}
