/*
 * Binds the Java class DataSeriesUpdateCore, which is the base of DataSeriesUpdate. It defines one
 * integer constant and keeps its own cached class handle and constructor ID. Its public
 * constructor creates the Java object, while the protected one wraps an object that already
 * exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Model.DataSeries
{
    [global::Android.Runtime.Register("com/scichart/charting/model/dataSeries/DataSeriesUpdateCore", DoNotGenerateAcw=true)]
    public class DataSeriesUpdateCore : global::Java.Lang.Object
    {
        /// <summary>
        /// Field for DataSeriesPropertyChanged
        /// </summary>
        [Register("DATA_SERIES_PROPERTY_CHANGED")]
        public const int DataSeriesPropertyChanged = -2147483648;

        internal static IntPtr java_class_handle;

        private static IntPtr id_ctor;

        internal static IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/DataSeriesUpdateCore", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DataSeriesUpdateCore); }
        }

        /// <summary>
        /// Protected so that subclasses such as DataSeriesUpdate can wrap an existing Java
        /// reference through it.
        /// </summary>
        protected DataSeriesUpdateCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public DataSeriesUpdateCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass that calls this constructor gets a Java instance of its own
            // registered type instead of DataSeriesUpdateCore.
            if (GetType () != typeof (DataSeriesUpdateCore)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
                return;
            }

            // The constructor ID is looked up once and reused for every later instance.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // The handle is set before FinishCreateInstance calls the Java constructor, so this
            // wrapper is already bound when that constructor runs.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
        }
    }
}
