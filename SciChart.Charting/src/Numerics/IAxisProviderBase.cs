/*
 * Wraps any Java object that implements com.scichart.charting.numerics.IAxisProviderBase so that
 * managed code can call Update, IsAttached, AttachTo and Detach on it. Construction first checks
 * that the handle is an instance of the interface. It then keeps the object's runtime class as a
 * global reference, and each method ID is looked up on that class on first use and cached per
 * wrapper. The n_ methods and their handler getters let Java calls on the interface reach a
 * managed implementation. Dispose releases the class reference before the base disposal runs.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.numerics']/interface[@name='IAxisProviderBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/IAxisProviderBase", DoNotGenerateAcw=true)]
	internal class IAxisProviderBaseInvoker : global::Java.Lang.Object, global::SciChart.Charting.Numerics.IAxisProviderBase {

		/// <summary>
		/// Resolved once when the type is initialised, and read only by Validate for the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/numerics/IAxisProviderBase");
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAxisProviderBaseInvoker); }
		}

		/// <summary>
		/// Hides Java.Lang.Object.GetObject so that callers get the result typed as the interface.
		/// </summary>
		public static new global::SciChart.Charting.Numerics.IAxisProviderBase GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.IAxisProviderBase> (handle, transfer);
		}

		/// <summary>
		/// Runs as an argument to the base constructor, before any wrapper takes the handle. A
		/// handle of any other Java type raises InvalidCastException naming both types.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.numerics.IAxisProviderBase"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after deletion, so a second Dispose skips DeleteGlobalRef
			// instead of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAxisProviderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives this constructor, and the local one is deleted at once.
			IntPtr __ret = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (__ret);
			JNIEnv.DeleteLocalRef (__ret);
		}

		static Delegate cb_update;
#pragma warning disable 0169
		static Delegate GetUpdateHandler ()
		{
			if (cb_update == null)
				cb_update = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Update);
			return cb_update;
		}

		static void n_Update (IntPtr jnienv, IntPtr native__this)
		{
			// The JNI caller owns native__this, so it is wrapped with DoNotTransfer before the
			// managed Update runs.
			global::SciChart.Charting.Numerics.IAxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.IAxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Update ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs here are instance fields because each wrapper looks them up on its own
		/// class_ref, which is the runtime class of its Java object.
		/// </summary>
		IntPtr id_update;
		public unsafe void Update ()
		{
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetMethodID (class_ref, "update", "()V");
			// There is no non-virtual branch here, so the call always reaches the Java object's
			// own update.
			JNIEnv.CallVoidMethod (Handle, id_update);
		}

		static Delegate cb_isAttached;
#pragma warning disable 0169
		static Delegate GetIsAttachedHandler ()
		{
			if (cb_isAttached == null)
				cb_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAttached);
			return cb_isAttached;
		}

		/// <summary>
		/// Returns the managed implementation's IsAttached value to the Java caller as a JNI
		/// boolean.
		/// </summary>
		static bool n_IsAttached (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Numerics.IAxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.IAxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAttached;
		}
#pragma warning restore 0169

		IntPtr id_isAttached;
		public bool IsAttached {
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			global::SciChart.Charting.Numerics.IAxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.IAxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			// Both references belong to the JNI caller, so neither wrapper takes ownership before
			// the managed AttachTo runs.
			__this.AttachTo (services);
		}
#pragma warning restore 0169

		IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		public unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			// The single argument goes in a stack-allocated JValue array that matches the
			// (Lcom/scichart/core/IServiceContainer;)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
		}

		static Delegate cb_detach;
#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Numerics.IAxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.IAxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}
#pragma warning restore 0169

		IntPtr id_detach;
		public unsafe void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			// Uses the same cached-ID pattern as Update, with the ID looked up once on this
			// wrapper's class_ref.
			JNIEnv.CallVoidMethod (Handle, id_detach);
		}

	}
}
