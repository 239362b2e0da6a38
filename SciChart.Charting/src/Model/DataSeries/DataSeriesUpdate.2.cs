/*
 * Binds the Java class DataSeriesUpdate, a subclass of DataSeriesUpdateCore. It adds two integer
 * constants and a parameterless constructor that creates the matching Java object. Its constants
 * and the base class's constant are each a single bit: 1, 2 and the sign bit.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Model.DataSeries
{
    [global::Android.Runtime.Register("com/scichart/charting/model/dataSeries/DataSeriesUpdate", DoNotGenerateAcw=true)]
    public sealed class DataSeriesUpdate : DataSeriesUpdateCore
    {
        /// <summary>
        /// Field for DataSeriesUpdated
        /// </summary>
        [Register("DATA_SERIES_UPDATED")]
        public const int DataSeriesUpdated = 1;

        /// <summary>
        /// Field for DataSeriesCleared
        /// </summary>
        [Register("DATA_SERIES_CLEARED")]
        public const int DataSeriesCleared = 2;

        /// <summary>
        /// Hides the base class's handle so that this class caches its own Java class separately.
        /// </summary>
        internal static new IntPtr java_class_handle;

        private static IntPtr id_ctor;

        internal static new IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/DataSeriesUpdate", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DataSeriesUpdate); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; passing it to the base constructor does not
        /// create a new one.
        /// </summary>
        internal DataSeriesUpdate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public DataSeriesUpdate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object exists, and no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass gets a Java instance of the type registered for GetType(), built
            // by constructor signature.
            if (GetType () != typeof (DataSeriesUpdate)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // The handle is set before FinishCreateInstance runs the Java constructor, so that
            // callbacks made during construction can find this wrapper.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
        }
    }
}
