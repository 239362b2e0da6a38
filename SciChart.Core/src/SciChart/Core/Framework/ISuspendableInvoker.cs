/*
 * wraps a Java object implementing com.scichart.core.framework.ISuspendable so that managed code
 * can call it through the ISuspendable interface, and it also provides static callbacks for calls
 * in the other direction. Construction checks the handle's Java type, then keeps a global
 * reference to the object's runtime class. Each forwarding member looks up its Java method ID
 * against that class on first use, stores it per instance, and calls the method on the wrapped
 * handle. The n_ callbacks take a raw JNI handle from a Java caller, resolve the managed
 * ISuspendable behind it without taking ownership, and forward the call.
 */
using Android.Runtime;
using Java.Lang;
using Java.Util.Concurrent.Atomic;
using System;

namespace SciChart.Core.Framework {
    /// <summary>
    /// an adapter class designed to consume values from the Java type "com.scichart.core.framework.ISuspendable".
    /// </summary>
    [Register("com/scichart/core/framework/ISuspendable", DoNotGenerateAcw = true)]
    internal class ISuspendableInvoker : Java.Lang.Object, global::SciChart.Core.Framework.ISuspendable {
        /// <summary>
        /// global reference to the Java interface type, resolved once when the type is initialized;
        /// in this class only Validate reads it, for the instance-of check.
        /// </summary>
        static readonly IntPtr java_class_ref = JNIEnv.FindClass("com/scichart/core/framework/ISuspendable");
        /// <summary>
        /// the handle of the underlying Java instance.
        /// </summary>
        protected override IntPtr ThresholdClass { get => this.class_ref; }
        /// <summary>
        /// the type of this instance.
        /// </summary>
        protected override global::System.Type ThresholdType { get => typeof(ISuspendableInvoker); }

        /// <summary>
        /// global reference to the concrete runtime class of the wrapped object rather than the
        /// interface; every method ID is looked up on it, and it stays non-zero from construction
        /// until Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// creates a new invoker.
        /// </summary>
        /// <param name="handle">the handle of the Java instance.</param>
        /// <param name="transfer">the storage transfer method.</param>
        /// <exception cref="System.InvalidCastException">for cases where the handle is not a reference to a suitable Java instance.</exception>
        public static ISuspendable GetObject(IntPtr handle, JniHandleOwnership transfer) {
            // the runtime resolves the handle to a managed ISuspendable, and transfer decides
            // whether the returned wrapper owns the passed reference.
            return Java.Lang.Object.GetObject<ISuspendable>(handle, transfer);
        }

        /// <summary>
        /// runs as the argument of the base constructor, so a handle of the wrong Java type is
        /// rejected before the base class adopts it; a matching handle is returned unchanged.
        /// </summary>
        static IntPtr Validate(IntPtr handle) {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.scichart.core.framework.ISuspendable"));
            return handle;
        }

        /// <summary>
        /// disposes of the invoker.
        /// </summary>
        /// <param name="disposing">whether or not the invoker is being disposed.</param>
        protected override void Dispose(bool disposing) {
            // the zero check and the reset that follows make repeated Dispose calls harmless,
            // because the global reference is deleted once and later calls skip the delete.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }
        /// <param name="handle">the handle of the Java instance.</param>
        /// <param name="transfer">the storage transfer method.</param>
        /// <exception cref="System.InvalidCastException">for cases where the handle is not a reference to a suitable Java instance.</exception>
        public ISuspendableInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer) {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, so it is promoted to a global reference for the invoker's lifetime, and the
            // local one is freed at once so the local reference table does not fill up.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_getIsSuspended;
        IntPtr id_getIsSuspended;
        public bool IsSuspended
        {
            get {
                // the method ID is looked up once per invoker and then reused; "()Z" is the JNI
                // signature for a method with no arguments that returns a boolean.
                if (id_getIsSuspended == IntPtr.Zero)
                    id_getIsSuspended = JNIEnv.GetMethodID(class_ref, "getIsSuspended", "()Z");
                return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object) this).Handle, id_getIsSuspended);
            }
        }
        /// <summary>
        /// builds the JNI-wrapped delegate for n_GetIsSuspended on first request and caches it in a
        /// static field, so later requests return the same delegate.
        /// </summary>
        static Delegate GetGetIsSuspendedHandler()
        {
            if (cb_getIsSuspended == null)
                cb_getIsSuspended = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_GetIsSuspended);
            return cb_getIsSuspended;
        }
        static bool n_GetIsSuspended(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the handle belongs to the calling JNI frame, so the
            // managed wrapper must not delete it.
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSuspended;
        }

        static Delegate cb_getUpdateSuspenderCount;
        IntPtr id_getUpdateSuspenderCount;

        public AtomicInteger UpdateSuspenderCount
        {
            get {
                if (id_getUpdateSuspenderCount == IntPtr.Zero)
                    id_getUpdateSuspenderCount = JNIEnv.GetMethodID(class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
                // TransferLocalRef hands the local reference returned by CallObjectMethod to the
                // AtomicInteger wrapper, which then owns and releases it.
                return global::Java.Lang.Object.GetObject<AtomicInteger>(JNIEnv.CallObjectMethod(((Java.Lang.Object) this).Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
            }
        }
        static Delegate GetGetUpdateSuspenderCountHandler()
        {
            if (cb_getUpdateSuspenderCount == null)
                cb_getUpdateSuspenderCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdateSuspenderCount);
            return cb_getUpdateSuspenderCount;
        }
        static IntPtr n_GetUpdateSuspenderCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed counter into a new local reference, which Java
            // receives as the return value.
            return JNIEnv.ToLocalJniHandle(__this.UpdateSuspenderCount);
        }

        static Delegate cb_decrementSuspend;
        IntPtr id_decrementSuspend;
        public void DecrementSuspend() {
            if (id_decrementSuspend == IntPtr.Zero)
                id_decrementSuspend = JNIEnv.GetMethodID(class_ref, "decrementSuspend", "()V");
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object) this).Handle, id_decrementSuspend);
        }
        static Delegate GetDecrementSuspendHandler() {
            if (cb_decrementSuspend == null)
                cb_decrementSuspend = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_DecrementSuspend);
            return cb_decrementSuspend;
        }
        static void n_DecrementSuspend(IntPtr jnienv, IntPtr native__this) {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DecrementSuspend();
        }

        static Delegate cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        public unsafe void ResumeUpdates(IUpdateSuspender suspender)
        {
            if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
                id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID(class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
            // a one-slot argument array on the stack holds the suspender's Java reference,
            // matching the single object parameter in the resumeUpdates signature.
            JValue* __args = stackalloc JValue[1];
            __args [0] = new JValue((IJavaObject) suspender);
            JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
        }
        static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler()
        {
            if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
                cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
            return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        }
        static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_(IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // the suspender handle is also borrowed from the JNI caller, so it is wrapped without
            // ownership before being passed to the managed ResumeUpdates.
            var suspender = global::Java.Lang.Object.GetObject<SciChart.Core.Framework.IUpdateSuspender>(native_suspender, JniHandleOwnership.DoNotTransfer);
            __this.ResumeUpdates(suspender);
        }

        static Delegate cb_suspendUpdates;
        IntPtr id_suspendUpdates;
        public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates() {
            if (id_suspendUpdates == IntPtr.Zero)
                id_suspendUpdates = JNIEnv.GetMethodID(class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
            // the Java call returns a new local reference to an IUpdateSuspender, and the managed
            // wrapper that comes back takes it over.
            return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object) this).Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
        }
        static Delegate GetSuspendUpdatesHandler()
        {
            if (cb_suspendUpdates == null)
                cb_suspendUpdates = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_SuspendUpdates);
            return cb_suspendUpdates;
        }
        static IntPtr n_SuspendUpdates(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // the cast to IJavaObject lets ToLocalJniHandle reach the Java handle of the suspender
            // returned by the managed SuspendUpdates.
            return JNIEnv.ToLocalJniHandle((IJavaObject) __this.SuspendUpdates());
        }
    }
}
