/*
 * Binds the Java DefaultViewportManager, a ViewportManagerBase2D subclass, so managed code can
 * create it, subclass it and call it. The public constructor creates the Java object, using the
 * managed runtime type when that type is a subclass. OnUpdateXAxis and OnUpdateYAxis each work in
 * both directions. Managed callers reach the Java implementation through JNI. Java calls on a
 * managed subclass come back into the managed override through the n_ callbacks, which the
 * Register attributes reach through the Get...Handler methods.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.ViewportManagers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='DefaultViewportManager']"
	[global::Android.Runtime.Register ("com/scichart/charting/viewportManagers/DefaultViewportManager", DoNotGenerateAcw=true)]
	public partial class DefaultViewportManager : global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D {

		/// <summary>
		/// Java class handle that FindClass fills on the first use of class_ref and keeps for later
		/// calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/viewportManagers/DefaultViewportManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The OnUpdate methods compare GetType() with ThresholdType to tell a plain
		/// DefaultViewportManager from a managed subclass, and call through ThresholdClass in the
		/// subclass case.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultViewportManager); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one passed in from Java, instead of
		/// creating a new one.
		/// </summary>
		protected DefaultViewportManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='DefaultViewportManager']/constructor[@name='DefaultViewportManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DefaultViewportManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and this managed peer is
			// being attached to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from GetType(), so the Java class
			// matching that subclass is instantiated and Java calls to overridden methods can
			// reach the managed overrides.
			if (GetType () != typeof (DefaultViewportManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The plain case calls the Java no-argument constructor; SetHandle takes over the
			// local reference from StartCreateInstance before FinishCreateInstance runs the
			// constructor on it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Holds the delegate made on the first request, so later requests get the same callback
		/// object.
		/// </summary>
		static Delegate cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnUpdateXAxis; the runtime asks it for the delegate
		/// that routes Java's onUpdateXAxis to n_OnUpdateXAxis.
		/// </summary>
		static Delegate GetOnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
		{
			if (cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
				cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_);
			return cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		}

		static void n_OnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xAxis)
		{
			// Both references belong to the Java caller's frame, so they are wrapped with
			// DoNotTransfer and not deleted here.
			global::SciChart.Charting.ViewportManagers.DefaultViewportManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.DefaultViewportManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.IAxisCore p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual method lets a managed override run when Java invokes
			// onUpdateXAxis.
			__this.OnUpdateXAxis (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='DefaultViewportManager']/method[@name='onUpdateXAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		protected override unsafe void OnUpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis)
		{
			if (id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (xAxis);
			// When the object is exactly DefaultViewportManager, an ordinary virtual Java call
			// reaches the right implementation.
			if (((object) this).GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
				return;
			}

			// For a managed subclass, a virtual call would go through the subclass's Java method
			// back into the managed override. That would make base.OnUpdateXAxis recurse, so the
			// nonvirtual call runs the Java class's own implementation instead.
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V"), __args);
		}

		static Delegate cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the X handler, for onUpdateYAxis.
		/// </summary>
		static Delegate GetOnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
		{
			if (cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
				cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_);
			return cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		}

		static void n_OnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yAxis)
		{
			global::SciChart.Charting.ViewportManagers.DefaultViewportManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.DefaultViewportManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.IAxisCore p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed OnUpdateYAxis, where a subclass override runs; the Java
			// references stay owned by the caller.
			__this.OnUpdateYAxis (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='DefaultViewportManager']/method[@name='onUpdateYAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		protected override unsafe void OnUpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis)
		{
			if (id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yAxis);
			if (((object) this).GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
				return;
			}

			// Nonvirtual so that base.OnUpdateYAxis from a managed override reaches Java's
			// implementation without coming back to that override; on this path the method ID is
			// looked up on every call rather than cached.
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V"), __args);
		}

	}
}
