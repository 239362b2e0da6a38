/*
 * Exposes a Java data series base class to .NET through JNI. Each member looks up its Java method
 * ID on first use, caches it in a static field, and then calls into the Java object held by
 * Handle. Calls also run the other way: the static n_ methods are wrapped into delegates by the
 * Get…Handler methods named in the Register attributes, which lets Java reach managed overrides of
 * HasValues, Clear(bool) and Count. ThresholdType and ThresholdClass decide whether a call
 * dispatches virtually or goes straight to the Java base method. DataSeriesCoreInvoker gives the
 * abstract members Java-backed bodies, so a bare Java instance can still be wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace SciChart.Charting.Model.DataSeries
{
    /// <summary>
    /// Provides an abstract base class for any value series
    /// </summary>
    [global::Android.Runtime.Register("com/scichart/charting/model/dataSeries/DataSeriesCore", DoNotGenerateAcw=true)]
    public abstract class DataSeriesCore : global::Java.Lang.Object, IDataSeriesCore {

        /// <summary>
        /// Being a const, 128 is copied into each caller at build time, so it must stay equal to
        /// the Java constant it is registered against.
        /// </summary>
        [global::Android.Runtime.Register ("DEFAULT_SIZE")]
        public const int DefaultSize = 128;
        /// <summary>
        /// Holds the class reference that FindClass fills in on the first read of class_ref. It
        /// hides the inherited field, so this type resolves its own Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;

        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/DataSeriesCore", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used by HasValues. When the runtime type equals ThresholdType, the call is virtual.
        /// Otherwise the call goes nonvirtually to this Java class's method, so a managed override
        /// that calls base does not loop back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DataSeriesCore); }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
        /// it.
        /// </summary>
        protected DataSeriesCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


        private static IntPtr id_ctor;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public DataSeriesCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already bound during base construction means the Java object exists, and
            // creating a second one would orphan it.
            if (Handle != IntPtr.Zero)
                return;
            // A managed subclass gets an instance of its own Java type, built with the no-argument
            // signature, so that Java calls to overridden methods reach the subclass.
            if (GetType () != typeof (DataSeriesCore)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);

        }

        /// <summary>
        /// Stored once in a static field so the same delegate is reused and stays reachable while
        /// Java can call through it.
        /// </summary>
        private static Delegate cb_getHasValues;
#pragma warning disable 0169
        private static Delegate GetGetHasValuesHandler ()
        {
            if (cb_getHasValues == null)
                cb_getHasValues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetHasValues);
            return cb_getHasValues;
        }

        /// <summary>
        /// Entry point for Java. DoNotTransfer finds the managed peer without taking ownership of
        /// the this reference, which Java still owns. The call is then virtual, so a managed
        /// override answers.
        /// </summary>
        private static bool n_GetHasValues (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Model.DataSeries.DataSeriesCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasValues;
        }
#pragma warning restore 0169

        static IntPtr id_getHasValues;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        public virtual bool HasValues {
            [global::Android.Runtime.Register ("getHasValues", "()Z", "GetGetHasValuesHandler")]
            get {
                if (id_getHasValues == IntPtr.Zero)
                    id_getHasValues = JNIEnv.GetMethodID (class_ref, "getHasValues", "()Z");
                // For a DataSeriesCoreInvoker, GetType() equals its ThresholdType, so a plain
                // virtual call is made. For a managed subclass, the Java base method is called
                // directly, and its ID is looked up on every call rather than cached.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_getHasValues);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHasValues", "()Z"));
            }
        }

        static IntPtr id_getSeriesName;
        static IntPtr id_setSeriesName_Ljava_lang_String_;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        public unsafe string SeriesName {
            [global::Android.Runtime.Register ("getSeriesName", "()Ljava/lang/String;", "")]
            get {
                if (id_getSeriesName == IntPtr.Zero)
                    id_getSeriesName = JNIEnv.GetMethodID (class_ref, "getSeriesName", "()Ljava/lang/String;");
                // TransferLocalRef lets GetString release the returned local reference after
                // copying it into a .NET string.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSeriesName), JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setSeriesName", "(Ljava/lang/String;)V", "")]
            set {
                if (id_setSeriesName_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSeriesName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSeriesName", "(Ljava/lang/String;)V");
                // NewString creates a local reference. The finally block deletes it even if the
                // Java call throws, so repeated sets do not exhaust the local reference table.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    JNIEnv.CallVoidMethod (Handle, id_setSeriesName_Ljava_lang_String_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr id_addObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        [global::Android.Runtime.Register ("addObserver", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesObserver;)V", "")]
        public unsafe void AddObserver (global::SciChart.Charting.Model.DataSeries.IDataSeriesObserver observer)
        {
            if (id_addObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_ == IntPtr.Zero)
                id_addObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_ = JNIEnv.GetMethodID (class_ref, "addObserver", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesObserver;)V");
            JValue* __args = stackalloc JValue [1];
            // The observer travels as its Java handle, so it must be a Java-backed object.
            __args [0] = new JValue (observer);
            JNIEnv.CallVoidMethod (Handle, id_addObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_, __args);
        }

        static IntPtr id_clear;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        [global::Android.Runtime.Register ("clear", "()V", "")]
        public void Clear ()
        {
            if (id_clear == IntPtr.Zero)
                id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
            // This is a separate Java overload from Clear(bool) and is not virtual here, so it
            // always runs the Java method.
            JNIEnv.CallVoidMethod (Handle, id_clear);
        }

        static IntPtr id_onDataSeriesChanged_I;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        [global::Android.Runtime.Register ("onDataSeriesChanged", "(I)V", "")]
        protected unsafe void OnDataSeriesChanged (int updateAction)
        {
            if (id_onDataSeriesChanged_I == IntPtr.Zero)
                id_onDataSeriesChanged_I = JNIEnv.GetMethodID (class_ref, "onDataSeriesChanged", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (updateAction);
            // updateAction is passed through unchanged; this managed code gives its values no
            // meaning.
            JNIEnv.CallVoidMethod (Handle, id_onDataSeriesChanged_I, __args);
        }

        static IntPtr id_removeObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        [global::Android.Runtime.Register ("removeObserver", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesObserver;)V", "")]
        public unsafe void RemoveObserver (global::SciChart.Charting.Model.DataSeries.IDataSeriesObserver observer)
        {
            if (id_removeObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_ == IntPtr.Zero)
                id_removeObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_ = JNIEnv.GetMethodID (class_ref, "removeObserver", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesObserver;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (observer);
            JNIEnv.CallVoidMethod (Handle, id_removeObserver_Lcom_scichart_charting_model_dataSeries_IDataSeriesObserver_, __args);
        }

        private static Delegate cb_clear_Z;
#pragma warning disable 0169
        private static Delegate GetClear_ZHandler ()
        {
            if (cb_clear_Z == null)
                cb_clear_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Clear_Z);
            return cb_clear_Z;
        }

        /// <summary>
        /// Lets Java reach the managed override of the abstract Clear(bool), forwarding
        /// retainCapacity as received.
        /// </summary>
        private static void n_Clear_Z (IntPtr jnienv, IntPtr native__this, bool retainCapacity)
        {
            global::SciChart.Charting.Model.DataSeries.DataSeriesCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Clear (retainCapacity);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("clear", "(Z)V", "GetClear_ZHandler")]
        public abstract void Clear (bool retainCapacity);

        private static Delegate cb_getCount;
#pragma warning disable 0169
        private static Delegate GetGetCountHandler ()
        {
            if (cb_getCount == null)
                cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
            return cb_getCount;
        }

        private static int n_GetCount (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Model.DataSeries.DataSeriesCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Count;
        }
#pragma warning restore 0169

        public abstract int Count {
            [global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler")]
            get;
        }

    }

    [global::Android.Runtime.Register ("com/scichart/charting/model/dataSeries/DataSeriesCore", DoNotGenerateAcw=true)]
    internal class DataSeriesCoreInvoker : DataSeriesCore
    {

        static IntPtr id_getCount;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        public override int Count {
            [global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler")]
            get {
                if (id_getCount == IntPtr.Zero)
                    id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
                // Virtual JNI call, so the Java object's own getCount runs.
                return JNIEnv.CallIntMethod (Handle, id_getCount);
            }
        }

        static IntPtr id_clear_Z;
        // com.scichart.charting.model.dataSeries.DataSeriesCore
        [global::Android.Runtime.Register ("clear", "(Z)V", "GetClear_ZHandler")]
        public override unsafe void Clear (bool retainCapacity)
        {
            if (id_clear_Z == IntPtr.Zero)
                id_clear_Z = JNIEnv.GetMethodID (class_ref, "clear", "(Z)V");
            // The single slot must match the (Z)V signature: one boolean.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (retainCapacity);
            JNIEnv.CallVoidMethod (Handle, id_clear_Z, __args);
        }

        public DataSeriesCoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Returning this type makes GetType() == ThresholdType hold for invoker instances, so the
        /// inherited HasValues takes the virtual branch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DataSeriesCoreInvoker); }
        }

    }
}
