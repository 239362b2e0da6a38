/*
 * Maps the Java IPropertyHolder interface, which combines access to a service container, element
 * invalidation and update suspension, and wraps Java implementations in IPropertyHolderInvoker.
 * Each member comes as a pair. The first half is a C# method or property getter that caches its
 * Java method ID on first use and calls it through JNI on the wrapped handle. The second half is a
 * static n_ callback, with a lazily created delegate, through which Java reaches a managed
 * implementation. The suspension members (SuspendUpdates, ResumeUpdates, DecrementSuspend,
 * IsSuspended and UpdateSuspenderCount) only forward to the Java object, which keeps any counting
 * state. The class reference used for the lookups is created in the constructor and released in
 * Dispose.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Utility.PropertyHelpers
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/interface[@name='IPropertyHolder']"
	[Register ("com/scichart/charting/utility/propertyHelpers/IPropertyHolder", "", "SciChart.Charting.Utility.PropertyHelpers.IPropertyHolderInvoker")]
	public interface IPropertyHolder : global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IInvalidatableElement, global::SciChart.Core.Framework.ISuspendable {
	}

	[global::Android.Runtime.Register ("com/scichart/charting/utility/propertyHelpers/IPropertyHolder", DoNotGenerateAcw=true)]
	internal class IPropertyHolderInvoker : global::Java.Lang.Object, global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder {

		/// <summary>
		/// Resolved once for the type and used only by Validate to reject handles that do not
		/// implement IPropertyHolder.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/utility/propertyHelpers/IPropertyHolder");

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class; every method ID below is
		/// looked up on it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPropertyHolderInvoker); }
		}

		public static new global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder>(handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base constructor argument, so a mismatched handle throws
		/// InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.utility.propertyHelpers.IPropertyHolder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only when nonzero and then zeroing lets Dispose run repeatedly without
			// releasing the class reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPropertyHolderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one so it
			// outlives this JNI frame, then the local is freed to keep the local-reference table
			// from filling.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Lazily created callback delegate for getServices, reused once built.
		/// </summary>
		static Delegate cb_getServices;
		#pragma warning disable 0169
		static Delegate GetGetServicesHandler ()
		{
			if (cb_getServices == null)
				cb_getServices = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServices);
			return cb_getServices;
		}

		/// <summary>
		/// Java calls this when a managed implementation must answer getServices.
		/// </summary>
		static IntPtr n_GetServices (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed container is handed back to Java as a new local reference, which becomes
			// the return value of the Java call.
			return JNIEnv.ToLocalJniHandle (__this.Services);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; zero means getServices has not been looked up yet.
		/// </summary>
		IntPtr id_getServices;
		public global::SciChart.Core.IServiceContainer Services {
			get {
				if (id_getServices == IntPtr.Zero)
					id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// wrapper, so it is released through the wrapper and not leaked.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily created callback delegate for invalidateElement.
		/// </summary>
		static Delegate cb_invalidateElement;
		#pragma warning disable 0169
		static Delegate GetInvalidateElementHandler ()
		{
			if (cb_invalidateElement == null)
				cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
			return cb_invalidateElement;
		}

		/// <summary>
		/// Forwards Java's invalidateElement to the managed implementation; the receiver is wrapped
		/// with DoNotTransfer because Java keeps the reference.
		/// </summary>
		static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateElement ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for invalidateElement, resolved on first call.
		/// </summary>
		IntPtr id_invalidateElement;
		public void InvalidateElement ()
		{
			if (id_invalidateElement == IntPtr.Zero)
				id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
			JNIEnv.CallVoidMethod (Handle, id_invalidateElement);
		}

		/// <summary>
		/// Lazily created callback delegate for getIsSuspended.
		/// </summary>
		static Delegate cb_getIsSuspended;
		#pragma warning disable 0169
		static Delegate GetIsSuspendedHandler ()
		{
			if (cb_getIsSuspended == null)
				cb_getIsSuspended = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSuspended);
			return cb_getIsSuspended;
		}

		/// <summary>
		/// The bool goes back to Java as a primitive, so no handle conversion or release is needed.
		/// </summary>
		static bool n_IsSuspended (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSuspended;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getIsSuspended, resolved against the "()Z" signature on first read.
		/// </summary>
		IntPtr id_getIsSuspended;
		public bool IsSuspended {
			get {
				if (id_getIsSuspended == IntPtr.Zero)
					id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getIsSuspended);
			}
		}

		/// <summary>
		/// Lazily created callback delegate for getUpdateSuspenderCount.
		/// </summary>
		static Delegate cb_getUpdateSuspenderCount;
		#pragma warning disable 0169
		static Delegate GetGetUpdateSuspenderCountHandler ()
		{
			if (cb_getUpdateSuspenderCount == null)
				cb_getUpdateSuspenderCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdateSuspenderCount);
			return cb_getUpdateSuspenderCount;
		}

		/// <summary>
		/// Returns the managed implementation's counter to Java as a new local reference to its
		/// Java object.
		/// </summary>
		static IntPtr n_GetUpdateSuspenderCount (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UpdateSuspenderCount);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getUpdateSuspenderCount.
		/// </summary>
		IntPtr id_getUpdateSuspenderCount;
		public global::Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount {
			get {
				if (id_getUpdateSuspenderCount == IntPtr.Zero)
					id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
				// The result is a Java AtomicInteger object; TransferLocalRef gives its local
				// reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily created callback delegate for decrementSuspend.
		/// </summary>
		static Delegate cb_decrementSuspend;
		#pragma warning disable 0169
		static Delegate GetDecrementSuspendHandler ()
		{
			if (cb_decrementSuspend == null)
				cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
			return cb_decrementSuspend;
		}

		/// <summary>
		/// Forwards Java's decrementSuspend to the managed implementation with no arguments.
		/// </summary>
		static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DecrementSuspend ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for decrementSuspend.
		/// </summary>
		IntPtr id_decrementSuspend;
		public void DecrementSuspend ()
		{
			if (id_decrementSuspend == IntPtr.Zero)
				id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");
			JNIEnv.CallVoidMethod (Handle, id_decrementSuspend);
		}

		/// <summary>
		/// Lazily created callback delegate for resumeUpdates.
		/// </summary>
		static Delegate cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		#pragma warning disable 0169
		static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler ()
		{
			if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
				cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
			return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		}

		/// <summary>
		/// Both the receiver and the suspender are wrapped with DoNotTransfer, since Java owns the
		/// references for the length of the call.
		/// </summary>
		static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Framework.IUpdateSuspender suspender = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (native_suspender, JniHandleOwnership.DoNotTransfer);
			__this.ResumeUpdates (suspender);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for resumeUpdates.
		/// </summary>
		IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		public unsafe void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender suspender)
		{
			if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
				id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
			// The suspender is passed as the single JNI argument in a stack-allocated slot freed
			// on return.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (suspender);
			JNIEnv.CallVoidMethod (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
		}

		/// <summary>
		/// Lazily created callback delegate for suspendUpdates.
		/// </summary>
		static Delegate cb_suspendUpdates;
		#pragma warning disable 0169
		static Delegate GetSuspendUpdatesHandler ()
		{
			if (cb_suspendUpdates == null)
				cb_suspendUpdates = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SuspendUpdates);
			return cb_suspendUpdates;
		}

		/// <summary>
		/// Returns the suspender created by the managed implementation to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_SuspendUpdates (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SuspendUpdates ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for suspendUpdates.
		/// </summary>
		IntPtr id_suspendUpdates;
		/// <summary>
		/// Returns an IUpdateSuspender, the same type that ResumeUpdates accepts; the local
		/// reference from the call is transferred to the wrapper.
		/// </summary>
		public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates ()
		{
			if (id_suspendUpdates == IntPtr.Zero)
				id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
			return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
		}

	}

}
