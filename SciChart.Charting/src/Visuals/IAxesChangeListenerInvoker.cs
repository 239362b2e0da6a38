/*
 * Wraps a Java object that implements the axes change listener interface so managed code can call
 * its four methods. It also routes Java calls on managed implementations back through static
 * native callbacks. The constructor checks the handle against the interface class, then keeps a
 * global reference to the object's actual class, which Dispose releases. Each managed method
 * resolves its method ID from that class on first call, caches it per instance, and makes a
 * virtual JNI call. Each n_ callback finds the managed listener for the Java this pointer and
 * forwards the call; its delegate is created once by the matching Get…Handler method.
 */
using System;
using Android.Runtime;
using SciChart.Core.Observable;

namespace SciChart.Charting.Visuals
{
    [global::Android.Runtime.Register("com/scichart/charting/visuals/IAxesChangeListener", DoNotGenerateAcw = true)]
    internal class IAxesChangeListenerInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.IAxesChangeListener
    {
        /// <summary>
        /// The interface class is resolved once, when the type is first initialized, and is used
        /// only for the instance check in Validate.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/scichart/charting/visuals/IAxesChangeListener");
        /// <summary>
        /// Global reference to the concrete class of the wrapped object; this instance owns it and
        /// Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => typeof(IAxesChangeListenerInvoker);

        public static global::SciChart.Charting.Visuals.IAxesChangeListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            // Goes through the runtime's object mapping, which applies the given ownership
            // transfer to the handle.
            return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IAxesChangeListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor takes the handle, so an object of the wrong class
            // throws InvalidCastException naming its actual class instead of yielding an unusable
            // wrapper.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.scichart.charting.visuals.IAxesChangeListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The global reference must be deleted once only; zeroing the field makes a second
            // Dispose skip the delete.
            if (class_ref != IntPtr.Zero) JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IAxesChangeListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global one so it stays
            // valid after the constructor returns, and the local one is then freed.
            var local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Delegate the runtime binds to Java's onXAxesCollectionChanged, cached after its first
        /// creation.
        /// </summary>
        static Delegate cb_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;

        static void n_OnXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_(IntPtr jnienv, IntPtr native__this, IntPtr native_args)
        {
            // DoNotTransfer on both lookups leaves the Java references with the caller, since this
            // callback does not own them.
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IAxesChangeListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs>(native_args, JniHandleOwnership.DoNotTransfer);
            __this.OnXAxesCollectionChanged(args);
        }

        static Delegate GetOnXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler()
        {
            if (cb_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
                cb_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_));
            return cb_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        }

        /// <summary>
        /// Kept per instance because it is looked up on class_ref, the wrapped object's own class,
        /// which can differ between instances.
        /// </summary>
        IntPtr id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;

        public unsafe void OnXAxesCollectionChanged(global::SciChart.Core.Observable.CollectionChangedEventArgs args)
        {
            if (id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onXAxesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(args);
            // A virtual call, so the Java object's own implementation of the method runs.
            JNIEnv.CallVoidMethod(Handle, id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
        }

        static Delegate cb_onXAxesDrasticallyChanged;

        /// <summary>
        /// Finds the managed listener for the Java object and forwards the call, which carries no
        /// arguments.
        /// </summary>
        static void n_OnXAxesDrasticallyChanged(IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.IAxesChangeListener __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IAxesChangeListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnXAxesDrasticallyChanged();
        }

        static Delegate GetOnXAxesDrasticallyChangedHandler()
        {
            // Created on the first request and returned unchanged after that.
            if (cb_onXAxesDrasticallyChanged == null)
                cb_onXAxesDrasticallyChanged = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnXAxesDrasticallyChanged));
            return cb_onXAxesDrasticallyChanged;
        }

        /// <summary>
        /// Per-instance method ID, resolved from class_ref on the first call.
        /// </summary>
        IntPtr id_onXAxesDrasticallyChanged;

        public void OnXAxesDrasticallyChanged()
        {
            if (id_onXAxesDrasticallyChanged == IntPtr.Zero)
                id_onXAxesDrasticallyChanged = JNIEnv.GetMethodID(class_ref, "onXAxesDrasticallyChanged", "()V");
            // No arguments, so no JValue array is needed.
            JNIEnv.CallVoidMethod(Handle, id_onXAxesDrasticallyChanged);
        }

        static Delegate cb_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;

        /// <summary>
        /// Mirrors the X-axis callback: both references are borrowed and the call is forwarded to
        /// the managed listener.
        /// </summary>
        static void n_OnYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_(IntPtr jnienv, IntPtr native__this, IntPtr native_args)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IAxesChangeListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs>(native_args, JniHandleOwnership.DoNotTransfer);
            __this.OnYAxesCollectionChanged(args);
        }

        static Delegate GetOnYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler()
        {
            if (cb_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
                cb_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_));
            return cb_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        }

        /// <summary>
        /// Per-instance method ID for the Y-axis collection callback, resolved from class_ref on
        /// the first call.
        /// </summary>
        IntPtr id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;

        public unsafe void OnYAxesCollectionChanged(global::SciChart.Core.Observable.CollectionChangedEventArgs args)
        {
            if (id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onYAxesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(args);
            // A virtual call with the single wrapped argument, so the Java object's own
            // implementation runs.
            JNIEnv.CallVoidMethod(Handle, id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
        }

        static Delegate cb_onYAxesDrasticallyChanged;

        static void n_OnYAxesDrasticallyChanged(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed listener for the Java object without taking ownership and forwards
            // the call.
            global::SciChart.Charting.Visuals.IAxesChangeListener __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IAxesChangeListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnYAxesDrasticallyChanged();
        }

        static Delegate GetOnYAxesDrasticallyChangedHandler()
        {
            if (cb_onYAxesDrasticallyChanged == null)
                cb_onYAxesDrasticallyChanged = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnYAxesDrasticallyChanged));
            return cb_onYAxesDrasticallyChanged;
        }

        /// <summary>
        /// Per-instance method ID, resolved from class_ref on the first call.
        /// </summary>
        IntPtr id_onYAxesDrasticallyChanged;

        public void OnYAxesDrasticallyChanged()
        {
            if (id_onYAxesDrasticallyChanged == IntPtr.Zero)
                id_onYAxesDrasticallyChanged = JNIEnv.GetMethodID(class_ref, "onYAxesDrasticallyChanged", "()V");
            // No arguments, so the call goes straight to the Java method with only the object
            // handle.
            JNIEnv.CallVoidMethod(Handle, id_onYAxesDrasticallyChanged);
        }
    }
}
