/*
 * adapts a Java object implementing com.scichart.core.framework.ISuspendableWithLock to the
 * managed ISuspendableWithLock interface. It exposes the suspend and resume members of
 * ISuspendable plus a Lock getter for the object's Java ReadWriteLock. The constructor validates
 * the handle and keeps a global reference to the object's runtime class, against which each member
 * lazily resolves its method ID before calling the Java method on the wrapped handle. The static
 * n_ callbacks run in the other direction: they wrap an incoming Java handle as
 * ISuspendableWithLock and call through it, casting to ISuspendable for the suspend and resume
 * members. Dispose frees the class reference before the base disposal runs.
 */
using Android.Runtime;
using Java.Lang;
using Java.Util.Concurrent.Atomic;
using SciChart.Core.Framework;
using System;

namespace SciChart.Core.Framework {
    /// <summary>
    /// an adapter class designed to consume values from the Java type "com.scichart.core.framework.ISuspendableWithLock".
    /// </summary>
    [Register("com/scichart/core/framework/ISuspendableWithLock", DoNotGenerateAcw = true)]
    internal class ISuspendableWithLockInvoker : Java.Lang.Object, global::SciChart.Core.Framework.ISuspendableWithLock {
        /// <summary>
        /// interface class reference used for Validate's instance-of test; it is shared by all
        /// instances, and Dispose does not release it.
        /// </summary>
        static readonly IntPtr java_class_ref = JNIEnv.FindClass("com/scichart/core/framework/ISuspendableWithLock");

        /// <summary>
        /// the handle of the underlying Java instance.
        /// </summary>
        protected override IntPtr ThresholdClass { get => this.class_ref; }

        /// <summary>
        /// the type of this instance.
        /// </summary>
        protected override global::System.Type ThresholdType { get => typeof(ISuspendableWithLockInvoker); }

        /// <summary>
        /// per-instance global reference to the wrapped object's runtime class; ThresholdClass
        /// returns it and every GetMethodID call below reads it, so the forwarding members depend
        /// on it staying set until Dispose zeroes it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// creates a new invoker.
        /// </summary>
        /// <param name="handle">the handle of the Java instance.</param>
        /// <param name="transfer">the storage transfer method.</param>
        /// <exception cref="System.InvalidCastException">for cases where the handle is not a reference to a suitable Java instance.</exception>
        public static ISuspendableWithLock GetObject(IntPtr handle, JniHandleOwnership transfer) {
            // resolves the handle to a managed ISuspendableWithLock, and transfer states whether
            // the result owns the given reference.
            return Java.Lang.Object.GetObject<ISuspendableWithLock>(handle, transfer);
        }

        /// <summary>
        /// called inside the base constructor argument so the type check happens before the handle
        /// is adopted; on failure, the InvalidCastException names the Java class of the handle.
        /// </summary>
        static IntPtr Validate(IntPtr handle) {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.scichart.core.framework.ISuspendableWithLock"));
            return handle;
        }

        /// <summary>
        /// disposes of the invoker.
        /// </summary>
        /// <param name="disposing">whether or not the invoker is being disposed.</param>
        protected override void Dispose(bool disposing) {
            // the check and the reset stop a second Dispose from deleting the same global
            // reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }
        /// <param name="handle">the handle of the Java instance.</param>
        /// <param name="transfer">the storage transfer method.</param>
        /// <exception cref="System.InvalidCastException">for cases where the handle is not a reference to a suitable Java instance.</exception>
        public ISuspendableWithLockInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer) {
            // the local class reference from GetObjectClass becomes a global one so it outlives
            // this JNI frame, and it is freed right away so that creating many invokers does not
            // exhaust local references.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_getLock;
        IntPtr id_getLock;
        public Java.Util.Concurrent.Locks.IReadWriteLock Lock
        {
            get {
                // the signature means no arguments and a java.util.concurrent.locks.ReadWriteLock
                // result; because the lookup is lazy, a mismatch surfaces on the first read of
                // Lock rather than at construction.
                if (id_getLock == IntPtr.Zero)
                    id_getLock = JNIEnv.GetMethodID(class_ref, "getLock", "()Ljava/util/concurrent/locks/ReadWriteLock;");
                // the IReadWriteLock wrapper that comes back owns the returned local reference, so
                // callers do not release it themselves.
                return global::Java.Lang.Object.GetObject<Java.Util.Concurrent.Locks.IReadWriteLock>(JNIEnv.CallObjectMethod(Handle, id_getLock), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// the delegate for n_GetLock is built on first request and reused through the static
        /// cb_getLock field.
        /// </summary>
        static Delegate GetGetLockHandler()
        {
            if (cb_getLock == null)
                cb_getLock = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLock);
            return cb_getLock;
        }
        static IntPtr n_GetLock(IntPtr jnienv, IntPtr native__this)
        {
            // the incoming handle is borrowed from the JNI call, so DoNotTransfer leaves its
            // deletion to the JNI frame.
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendableWithLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // the managed lock is handed back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this.Lock);
        }

        static Delegate cb_getIsSuspended;
        IntPtr id_getIsSuspended;
        public bool IsSuspended
        {
            get {
                if (id_getIsSuspended == IntPtr.Zero)
                    id_getIsSuspended = JNIEnv.GetMethodID(class_ref, "getIsSuspended", "()Z");
                // this call reads Handle directly; the other members reach the same wrapped handle
                // through a cast to Java.Lang.Object.
                return JNIEnv.CallBooleanMethod(Handle, id_getIsSuspended);
            }
        }
        static Delegate GetGetIsSuspendedHandler()
        {
            if (cb_getIsSuspended == null)
                cb_getIsSuspended = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_GetIsSuspended);
            return cb_getIsSuspended;
        }
        static bool n_GetIsSuspended(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendableWithLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // the cast to ISuspendable calls the IsSuspended member that this interface declares
            // on the resolved object.
            return ((global::SciChart.Core.Framework.ISuspendable) __this).IsSuspended;
        }

        static Delegate cb_getUpdateSuspenderCount;
        IntPtr id_getUpdateSuspenderCount;

        public AtomicInteger UpdateSuspenderCount
        {
            get {
                if (id_getUpdateSuspenderCount == IntPtr.Zero)
                    id_getUpdateSuspenderCount = JNIEnv.GetMethodID(class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
                // the AtomicInteger wrapper takes over the local reference returned by
                // getUpdateSuspenderCount.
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
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendableWithLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // the counter read through ISuspendable goes back to Java as a fresh local reference.
            return JNIEnv.ToLocalJniHandle(((global::SciChart.Core.Framework.ISuspendable) __this).UpdateSuspenderCount);
        }

        static Delegate cb_decrementSuspend;
        IntPtr id_decrementSuspend;
        /// <summary>
        /// "()V" marks a void method with no arguments; the call goes straight to decrementSuspend
        /// on the wrapped Java object, with no managed state changed.
        /// </summary>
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
            // resolves the managed object behind the Java caller without owning its handle, then
            // calls DecrementSuspend through the ISuspendable interface.
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendableWithLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ((global::SciChart.Core.Framework.ISuspendable) __this).DecrementSuspend();
        }

        static Delegate cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        public unsafe void ResumeUpdates(IUpdateSuspender suspender)
        {
            if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
                id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID(class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
            // the single JValue carries the suspender's Java reference, which is the one object
            // argument the resumeUpdates signature expects.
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
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendableWithLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // both the target and suspender handles arrive from Java and stay owned by the JNI
            // caller, so each is wrapped with DoNotTransfer.
            var suspender = global::Java.Lang.Object.GetObject<SciChart.Core.Framework.IUpdateSuspender>(native_suspender, JniHandleOwnership.DoNotTransfer);
            ((global::SciChart.Core.Framework.ISuspendable) __this).ResumeUpdates(suspender);
        }

        static Delegate cb_suspendUpdates;
        IntPtr id_suspendUpdates;
        public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates() {
            if (id_suspendUpdates == IntPtr.Zero)
                id_suspendUpdates = JNIEnv.GetMethodID(class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
            // TransferLocalRef gives the returned IUpdateSuspender wrapper ownership of the local
            // reference produced by suspendUpdates.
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
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.ISuspendableWithLock>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // the suspender produced by the managed SuspendUpdates is cast to IJavaObject so its
            // Java handle can be returned as a local reference.
            return JNIEnv.ToLocalJniHandle((IJavaObject) ((global::SciChart.Core.Framework.ISuspendable) __this).SuspendUpdates());
        }
    }
}
