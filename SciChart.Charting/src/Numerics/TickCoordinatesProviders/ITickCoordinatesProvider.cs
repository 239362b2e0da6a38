/*
 * Wraps a Java object known only through the tick-coordinates provider interface, so managed code
 * can call it. The constructor checks the handle's Java type and then keeps a global reference to
 * the object's own Java class. Each member looks up its Java method id against that class on first
 * use and caches it for this instance. The static n_ methods and their Get…Handler factories work
 * in the other direction, turning Java calls into calls on the managed interface. Dispose releases
 * the global class reference before the base peer is torn down.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Charting.Numerics.TickCoordinatesProviders;
using SciChart.Core;
using System;

namespace SciChart.Charting.Numerics.TickCoordinatesProviders
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.numerics.tickCoordinatesProviders']/interface[@name='ITickCoordinatesProvider']"

	[global::Android.Runtime.Register("com/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider", DoNotGenerateAcw=true)]
	internal class ITickCoordinatesProviderInvoker : Java.Lang.Object, global::SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider {
		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is set in the
		/// constructor, used for every method-id lookup and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Interface class, used only by Validate to type-check handles; it is looked up once when
		/// this type is initialized.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider");

		public static global::SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle of the wrong Java type
		/// throws before any peer is set up.
		/// </summary>
		public ITickCoordinatesProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid during the current JNI
			// frame. It is promoted to a global reference for the lifetime of this wrapper, and
			// the local one is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The error message names both the object's actual Java class and the interface it
			// failed to implement.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format (global::System.Globalization.CultureInfo.CurrentCulture, "Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.numerics.tickCoordinatesProviders.ITickCoordinatesProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion makes a repeated Dispose skip DeleteGlobalRef.
			if (class_ref != (IntPtr) 0)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = (IntPtr) 0;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			// Returns the concrete class captured in the constructor, not the interface class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITickCoordinatesProviderInvoker); }
		}

		static Delegate? cb_getTickCoordinates;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-to-managed delegate on first request and returns the same one after
		/// that.
		/// </summary>
		static Delegate GetGetTickCoordinatesHandler ()
		{
			if (cb_getTickCoordinates == null)
				cb_getTickCoordinates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTickCoordinates);
			return cb_getTickCoordinates;
		}

		static IntPtr n_GetTickCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed implementation without taking ownership of native__this, which
			// still belongs to the calling Java frame.
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates __ret = __this.TickCoordinates;
			// The managed result is turned into a new local JNI handle, which the Java caller
			// receives and owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance, not statically, because class_ref can be a different concrete class
		/// for each wrapped object.
		/// </summary>
		IntPtr id_getTickCoordinates;
		public unsafe global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates TickCoordinates {
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.numerics.tickCoordinatesProviders']/interface[@name='ITickCoordinatesProvider']/method[@name='getTickCoordinates' and count(parameter)=0]"
			get {
				if (id_getTickCoordinates == IntPtr.Zero)
					id_getTickCoordinates = JNIEnv.GetMethodID (class_ref, "getTickCoordinates", "()Lcom/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinates;");
				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// returned wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates> (JNIEnv.CallObjectMethod  (Handle, id_getTickCoordinates), JniHandleOwnership.TransferLocalRef) ;
			}
		}

		static Delegate? cb_update;
#pragma warning disable 0169
		static Delegate GetUpdateHandler ()
		{
			if (cb_update == null)
				cb_update = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Update);
			return cb_update;
		}

		static void n_Update (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards straight to the managed implementation's Update.
			__this.Update ();
		}
#pragma warning restore 0169

		IntPtr id_update;
		public unsafe void Update ()
		{
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetMethodID (class_ref, "update", "()V");
			// A plain virtual call, so whatever update the concrete Java class has is the one that
			// runs.
			JNIEnv.CallVoidMethod  (Handle, id_update);
		}

		static Delegate? cb_isAttached;
#pragma warning disable 0169
		static Delegate GetIsAttachedHandler ()
		{
			if (cb_isAttached == null)
				cb_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAttached);
			return cb_isAttached;
		}

		static bool n_IsAttached (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A JNI boolean comes back as a .NET bool with no extra conversion.
			bool __ret = __this.IsAttached;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isAttached;
		public unsafe bool IsAttached {
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.numerics.tickCoordinatesProviders']/interface[@name='ITickCoordinatesProvider']/method[@name='isAttached' and count(parameter)=0]"
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				// The "()Z" signature denotes a Java boolean return.
				return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
			}
		}

		static Delegate? cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The services argument is wrapped without taking ownership of the Java reference.
			var services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services!);
		}
#pragma warning restore 0169

		IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		public unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			// One JNI argument slot is allocated on the stack; it is valid only for the duration
			// of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			// Dispatches attachTo on the concrete Java class, passing the services object as its
			// single argument.
			JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
		}

		static Delegate? cb_detach;
#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java detach call to the managed implementation.
			__this.Detach ();
		}
#pragma warning restore 0169

		IntPtr id_detach;
		public unsafe void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			// Same lazy-id pattern as the other members; the id is resolved against the object's
			// own class on first use.
			JNIEnv.CallVoidMethod  (Handle, id_detach);
		}

	}
}
