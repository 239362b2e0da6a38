/*
 * exposes a Java com.scichart.core.framework.IUpdateSuspender object to managed code as
 * IUpdateSuspender. It forwards the suspended state, the resume-on-close flag, dispose and close
 * to the Java methods behind them. Each forwarder resolves its method ID once against the cached
 * runtime class reference and calls it on the wrapped handle, and the static n_ callbacks do the
 * reverse for Java callers by wrapping their handle without ownership. The cached class reference
 * is released in Dispose(bool), which is separate from the public Dispose that forwards to Java.
 */
using Android.Runtime;
using Java.Lang;
using System;

namespace SciChart.Core.Framework {
    /// <summary>
    /// an adapter class designed to consume values from the Java type "com.scichart.core.framework.IUpdateSuspender".
    /// </summary>
    [Register("com/scichart/core/framework/IUpdateSuspender", DoNotGenerateAcw = true)]
    internal class IUpdateSuspenderInvoker : Java.Lang.Object, global::SciChart.Core.Framework.IUpdateSuspender {
        /// <summary>
        /// interface class reference, looked up once at type initialization; here only Validate
        /// reads it.
        /// </summary>
        static readonly IntPtr java_class_ref = JNIEnv.FindClass("com/scichart/core/framework/IUpdateSuspender");

        /// <summary>
        /// the handle of the underlying Java instance.
        /// </summary>
        protected override IntPtr ThresholdClass { get => this.class_ref; }

        /// <summary>
        /// the type of this instance.
        /// </summary>
        protected override global::System.Type ThresholdType { get => typeof(IUpdateSuspenderInvoker); }

        /// <summary>
        /// global reference to the runtime class obtained in the constructor; ThresholdClass and
        /// every method ID lookup depend on it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// creates a new invoker.
        /// </summary>
        /// <param name="handle">the handle of the Java instance.</param>
        /// <param name="transfer">the storage transfer method.</param>
        /// <exception cref="System.InvalidCastException">for cases where the handle is not a reference to a suitable Java instance.</exception>
        public static IUpdateSuspender GetObject(IntPtr handle, JniHandleOwnership transfer) {
            // resolves the handle to a managed IUpdateSuspender, and transfer states whether the
            // returned wrapper owns the reference.
            return Java.Lang.Object.GetObject<IUpdateSuspender>(handle, transfer);
        }

        /// <summary>
        /// rejects a handle whose Java object is not an IUpdateSuspender before the base
        /// constructor adopts it.
        /// </summary>
        static IntPtr Validate(IntPtr handle) {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.scichart.core.framework.IUpdateSuspender"));
            return handle;
        }

        /// <summary>
        /// disposes of the invoker.
        /// </summary>
        /// <param name="disposing">whether or not the invoker is being disposed.</param>
        protected override void Dispose(bool disposing) {
            // only a non-zero reference is deleted and the field is zeroed afterwards, so a
            // repeated Dispose(bool) does nothing further.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }
        /// <param name="handle">the handle of the Java instance.</param>
        /// <param name="transfer">the storage transfer method.</param>
        /// <exception cref="System.InvalidCastException">for cases where the handle is not a reference to a suitable Java instance.</exception>
        public IUpdateSuspenderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer) {
            // the local class reference is valid only in the current JNI frame, so a global copy
            // is kept and the local one is released.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_isSuspended;
        IntPtr id_isSuspended;

        public bool IsSuspended
        {
            get {
                // the Java method looked up here is isSuspended, not the getIsSuspended used by
                // ISuspendable; "()Z" means it returns a boolean.
                if (id_isSuspended == IntPtr.Zero)
                    id_isSuspended = JNIEnv.GetMethodID(class_ref, "isSuspended", "()Z");
                return JNIEnv.CallBooleanMethod(((Java.Lang.Object) this).Handle, id_isSuspended);
            }
        }
        static Delegate GetIsSuspendedHandler()
        {
            if (cb_isSuspended == null)
                cb_isSuspended = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsSuspended);
            return cb_isSuspended;
        }
        static bool n_IsSuspended(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSuspended;
        }

        /// <summary>
        /// static delegates cache the Java-to-managed get and set callbacks, while the per-instance
        /// IDs serve the managed-to-Java direction.
        /// </summary>
        static Delegate cb_getResumeTargetOnClose;
        static Delegate cb_setResumeTargetOnClose_Z;
        IntPtr id_getResumeTargetOnClose;
        IntPtr id_setResumeTargetOnClose_Z;

        public unsafe bool ResumeTargetOnClose
        {
            get {
                // the getter and the setter cache separate method IDs, each looked up on the first
                // use of its own accessor.
                if (id_getResumeTargetOnClose == IntPtr.Zero)
                    id_getResumeTargetOnClose = JNIEnv.GetMethodID(class_ref, "getResumeTargetOnClose", "()Z");
                return JNIEnv.CallBooleanMethod(((Java.Lang.Object) this).Handle, id_getResumeTargetOnClose);
            }
            set {
                if (id_setResumeTargetOnClose_Z == IntPtr.Zero)
                    id_setResumeTargetOnClose_Z = JNIEnv.GetMethodID(class_ref, "setResumeTargetOnClose", "(Z)V");
                // the setter packs the bool into a one-element JValue array on the stack to match
                // the single boolean parameter of "(Z)V".
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue(value);
                JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_setResumeTargetOnClose_Z, __args);
            }
        }
        static Delegate GetGetResumeTargetOnCloseHandler()
        {
            if (cb_getResumeTargetOnClose == null)
                cb_getResumeTargetOnClose = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_GetResumeTargetOnClose);
            return cb_getResumeTargetOnClose;
        }
        static bool n_GetResumeTargetOnClose(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ResumeTargetOnClose;
        }

        static Delegate GetSetResumeTargetOnClose_ZHandler()
        {
            if (cb_setResumeTargetOnClose_Z == null)
                cb_setResumeTargetOnClose_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>) n_SetResumeTargetOnClose_Z);
            return cb_setResumeTargetOnClose_Z;
        }
        /// <summary>
        /// the bool from Java is assigned through the managed ResumeTargetOnClose setter of the
        /// object behind the borrowed handle.
        /// </summary>
        static void n_SetResumeTargetOnClose_Z(IntPtr jnienv, IntPtr native__this, bool resumeTargetOnDispose)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResumeTargetOnClose = resumeTargetOnDispose;
        }

        static Delegate cb_dispose;
        IntPtr id_dispose;
        /// <summary>
        /// calls the Java dispose method on the wrapped object only; it does not run Dispose(bool),
        /// so the cached class reference is not released here.
        /// </summary>
        public void Dispose()
        {
            if (id_dispose == IntPtr.Zero)
                id_dispose = JNIEnv.GetMethodID(class_ref, "dispose", "()V");
            JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_dispose);
        }
        static Delegate GetDisposeHandler()
        {
            if (cb_dispose == null)
                cb_dispose = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_Dispose);
            return cb_dispose;
        }
        static void n_Dispose(IntPtr jnienv, IntPtr native__this)
        {
            // the cast to IDisposable runs the resolved object's IDisposable.Dispose.
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ((IDisposable) __this).Dispose();
        }

        static Delegate cb_close;
        IntPtr id_close;
        /// <summary>
        /// forwards to the Java close method with the "()V" signature, separately from dispose.
        /// </summary>
        public void Close()
        {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID(class_ref, "close", "()V");
            JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_close);
        }
        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_Close);
            return cb_close;
        }
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            // the cast to IAutoCloseable calls Close on the managed object behind the Java handle
            // that close was invoked on.
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ((global::Java.Lang.IAutoCloseable) __this).Close();
        }
    }
}
