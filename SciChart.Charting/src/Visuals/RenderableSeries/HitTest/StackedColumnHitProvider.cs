/*
 * Binds the Java stacked-column hit provider to .NET and lets .NET subclasses override its two
 * update methods. Calls from .NET to Update2D or UpdateVertical go through JNI to the Java object.
 * Calls that Java makes into those methods arrive at the static n_ callbacks, which find the .NET
 * wrapper and dispatch to its virtual method. Method IDs and callback delegates are looked up on
 * first use and kept in static fields, so later calls skip the lookup.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='StackedColumnHitProvider']"
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/StackedColumnHitProvider", DoNotGenerateAcw=true)]
	public class StackedColumnHitProvider : global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitProviderBase {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and caches it in java_class_handle. The
		/// constructor and both update methods look up their method IDs against it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/hitTest/StackedColumnHitProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StackedColumnHitProvider); }
		}

		/// <summary>
		/// Used when a Java object already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected StackedColumnHitProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='StackedColumnHitProvider']/constructor[@name='StackedColumnHitProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StackedColumnHitProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object came first and is already attached to this
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// For a .NET subclass, the instance is built from the subclass's own Java peer, so
			// that Java calls reach its overrides.
			if (GetType () != typeof (StackedColumnHitProvider)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is looked up once and reused for every later instance of this
			// exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate Java uses to enter Update2D, named in the method's Register
		/// attribute. It is built once and kept in a static field so it stays reachable.
		/// </summary>
		static Delegate GetUpdate2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler ()
		{
			if (cb_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == null)
				cb_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_);
			return cb_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		}

		static void n_Update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo)
		{
			// Both handles are wrapped with DoNotTransfer, so the local references stay owned by
			// the Java caller. The virtual call then runs any .NET override.
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.StackedColumnHitProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var hitTestInfo = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo> (native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			__this.Update2D (hitTestInfo);
		}
#pragma warning restore 0169

		static IntPtr id_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='StackedColumnHitProvider']/method[@name='update2D' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.HitTestInfo']]"
		[Register ("update2D", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)V", "GetUpdate2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler")]
		public override unsafe void Update2D (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo)
		{
			if (id_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == IntPtr.Zero)
				id_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNIEnv.GetMethodID (class_ref, "update2D", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)V");
			// One stack-allocated slot holds the single HitTestInfo argument for the JNI call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (hitTestInfo);
			// An exact instance uses a normal virtual call. A subclass calls this Java class's
			// implementation non-virtually, so a base call from an override does not loop back
			// into the override through Java.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_update2D_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update2D", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)V"), __args);
		}

		static Delegate cb_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Same pattern as the Update2D handler: a cached delegate that routes Java calls into
		/// n_UpdateVertical.
		/// </summary>
		static Delegate GetUpdateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler ()
		{
			if (cb_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == null)
				cb_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_);
			return cb_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		}

		static void n_UpdateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo)
		{
			// Wraps the receiver and the argument without taking their references, then dispatches
			// through the virtual UpdateVertical.
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.StackedColumnHitProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var hitTestInfo = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo> (native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			__this.UpdateVertical (hitTestInfo);
		}
#pragma warning restore 0169

		static IntPtr id_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='StackedColumnHitProvider']/method[@name='updateVertical' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.HitTestInfo']]"
		[Register ("updateVertical", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)V", "GetUpdateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler")]
		public override unsafe void UpdateVertical (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo)
		{
			// Cached on first call. The non-virtual branch below looks up its ID from
			// ThresholdClass each time instead of using this cache.
			if (id_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == IntPtr.Zero)
				id_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNIEnv.GetMethodID (class_ref, "updateVertical", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (hitTestInfo);
			// Same dispatch rule as Update2D: a virtual call for this exact type, and a
			// non-virtual call to this class's Java method for subclasses.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateVertical_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateVertical", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)V"), __args);
		}

	}
}
