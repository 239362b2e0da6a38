/*
 * Lets C# code call a Java object that implements the viewport manager interface, and lets Java
 * call into a managed implementation of that interface, both through JNI. The constructor checks
 * that the handle really implements the interface, then keeps a global reference to the object's
 * concrete class. Each public member looks up its Java method ID against that class on first use
 * and caches it per instance, so later calls skip the lookup. The static n_ methods and their
 * Get...Handler companions handle the reverse direction: they turn raw JNI handles into managed
 * peers and forward to the managed object, with each delegate built once and shared.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Charting.ViewportManagers
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/interface[@name='IViewportManagerBase']"
	[Register ("com/scichart/charting/viewportManagers/IViewportManagerBase", DoNotGenerateAcw=true)]
	internal class IViewportManagerBaseInvoker : global::Java.Lang.Object, global::SciChart.Charting.ViewportManagers.IViewportManagerBase {

		/// <summary>
		/// Resolved once, when the type is first used, to the interface class itself; only Validate
		/// reads it, to test whether a handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/viewportManagers/IViewportManagerBase");

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, owned by this
		/// instance; every method ID below is looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hands the per-instance concrete class, not the interface class, to the Java.Lang.Object
		/// base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IViewportManagerBaseInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle; transfer states whether the caller's JNI
		/// reference is handed over or left with the caller.
		/// </summary>
		public static new global::SciChart.Charting.ViewportManagers.IViewportManagerBase GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle of the wrong Java type throws
		/// InvalidCastException before the base object takes ownership of it; the message names the
		/// handle's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.viewportManagers.IViewportManagerBase"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference once and zeroes it, so a second Dispose skips the delete
		/// instead of freeing the same global reference twice; the base handle is released
		/// afterwards.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is already set by the base constructor here, so its class can be queried.
		/// </summary>
		public IViewportManagerBaseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame;
			// it is promoted to a global one so later calls can still use it, then the local one
			// is freed at once so local references do not build up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The callback delegate is static and shared by all instances, but the method ID is per
		/// instance because each instance may wrap a different concrete class.
		/// </summary>
		static Delegate cb_invalidateParentSurface;
		IntPtr id_invalidateParentSurface;
		/// <summary>
		/// Entry point when Java calls this method on a managed implementation; DoNotTransfer
		/// leaves the incoming reference owned by the Java caller.
		/// </summary>
		static void n_InvalidateParentSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateParentSurface ();
		}

		/// <summary>
		/// Builds the wrapped delegate on the first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetInvalidateParentSurfaceHandler ()
		{
			if (cb_invalidateParentSurface == null)
				cb_invalidateParentSurface = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateParentSurface);
			return cb_invalidateParentSurface;
		}

		/// <summary>
		/// A zero ID means not yet resolved; "()V" is the JNI descriptor for no arguments and a
		/// void return.
		/// </summary>
		public void InvalidateParentSurface ()
		{
			if (id_invalidateParentSurface == IntPtr.Zero)
				id_invalidateParentSurface = JNIEnv.GetMethodID (class_ref, "invalidateParentSurface", "()V");
			JNIEnv.CallVoidMethod (Handle, id_invalidateParentSurface);
		}

		static Delegate cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
		IntPtr id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
		/// <summary>
		/// Converts each incoming object handle to its managed peer without taking ownership;
		/// isAnimating arrives as a plain bool and is passed through unchanged.
		/// </summary>
		static void n_OnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_axis, IntPtr native_oldRange, IntPtr native_newRange, bool isAnimating)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.IAxisCore axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_axis, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange oldRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_oldRange, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange newRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_newRange, JniHandleOwnership.DoNotTransfer);
			__this.OnVisibleRangeChanged (axis, oldRange, newRange, isAnimating);
		}

		static Delegate GetOnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ZHandler ()
		{
			if (cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z == null)
				cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z);
			return cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
		}

		/// <summary>
		/// The Java method is found by name plus the descriptor, in which Z is the boolean; if
		/// either does not match the Java side, GetMethodID cannot resolve it.
		/// </summary>
		public unsafe void OnVisibleRangeChanged (global::SciChart.Charting.Visuals.Axes.IAxisCore axis, global::SciChart.Data.Model.IRange oldRange, global::SciChart.Data.Model.IRange newRange, bool isAnimating)
		{
			if (id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z == IntPtr.Zero)
				id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z = JNIEnv.GetMethodID (class_ref, "onVisibleRangeChanged", "(Lcom/scichart/charting/visuals/axes/IAxisCore;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V");
			// Four JValue slots on the stack, filled in the descriptor's order (axis, old range,
			// new range, flag); the buffer lives only for this call.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (axis);
			__args [1] = new JValue (oldRange);
			__args [2] = new JValue (newRange);
			__args [3] = new JValue (isAnimating);
			JNIEnv.CallVoidMethod (Handle, id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z, __args);
		}

		static Delegate cb_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		IntPtr id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		/// <summary>
		/// Unwraps the axis handle and forwards it to the managed TryPerformAutoRange.
		/// </summary>
		static void n_TryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.IAxisCore axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_axis, JniHandleOwnership.DoNotTransfer);
			__this.TryPerformAutoRange (axis);
		}

		static Delegate GetTryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
		{
			if (cb_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
				cb_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_);
			return cb_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		}

		/// <summary>
		/// Same lazy lookup and one-slot argument buffer as UpdateXAxis and UpdateYAxis; only the
		/// Java method name differs.
		/// </summary>
		public unsafe void TryPerformAutoRange (global::SciChart.Charting.Visuals.Axes.IAxisCore axis)
		{
			if (id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "tryPerformAutoRange", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axis);
			JNIEnv.CallVoidMethod (Handle, id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

		static Delegate cb_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		IntPtr id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		/// <summary>
		/// Unwraps the x axis handle and forwards it to the managed UpdateXAxis.
		/// </summary>
		static void n_UpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xAxis)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			__this.UpdateXAxis (xAxis);
		}

		static Delegate GetUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
		{
			if (cb_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
				cb_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_);
			return cb_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		}

		/// <summary>
		/// Descriptor takes one IAxisCore and returns void; the axis is passed as a JNI object
		/// reference in the single slot.
		/// </summary>
		public unsafe void UpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis)
		{
			if (id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "updateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (xAxis);
			JNIEnv.CallVoidMethod (Handle, id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

		static Delegate cb_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		IntPtr id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		/// <summary>
		/// Unwraps the y axis handle and forwards it to the managed UpdateYAxis.
		/// </summary>
		static void n_UpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yAxis)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			__this.UpdateYAxis (yAxis);
		}

		static Delegate GetUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
		{
			if (cb_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
				cb_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_);
			return cb_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		}

		/// <summary>
		/// Identical in shape to UpdateXAxis, resolving "updateYAxis" instead.
		/// </summary>
		public unsafe void UpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis)
		{
			if (id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "updateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yAxis);
			JNIEnv.CallVoidMethod (Handle, id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

		static Delegate cb_isAttached;
		IntPtr id_isAttached;
		/// <summary>
		/// Reads the managed implementation's IsAttached and hands the bool back to the Java
		/// caller.
		/// </summary>
		static bool n_IsAttached (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAttached;
		}

		static Delegate GetIsAttachedHandler ()
		{
			if (cb_isAttached == null)
				cb_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAttached);
			return cb_isAttached;
		}

		/// <summary>
		/// Only the method ID is cached; the value is fetched from Java on every read, so it always
		/// reflects the Java object's current state.
		/// </summary>
		public bool IsAttached {
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		/// <summary>
		/// Unwraps the service container handle before forwarding it to the managed AttachTo.
		/// </summary>
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}

		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		/// <summary>
		/// Passes the service container to the Java object as a single object argument.
		/// </summary>
		public unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
		}

		static Delegate cb_detach;
		IntPtr id_detach;
		/// <summary>
		/// Forwards a Java-side detach call to the managed implementation.
		/// </summary>
		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.ViewportManagers.IViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}

		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		/// <summary>
		/// Takes no arguments, so no JValue buffer is needed and the call goes straight through
		/// CallVoidMethod.
		/// </summary>
		public void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			JNIEnv.CallVoidMethod (Handle, id_detach);
		}

	}
}
