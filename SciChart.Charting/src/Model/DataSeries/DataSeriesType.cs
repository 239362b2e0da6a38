/*
 * Exposes the Java enum com/scichart/charting/model/dataSeries/DataSeriesType to .NET over JNI.
 * Each of the six static properties reads the Java static field of the same name. ValueOf and
 * Values call the Java static methods valueOf and values. Each result is returned as a managed
 * DataSeriesType wrapper. Every call first goes through class_ref, which resolves the Java class.
 * Each field or method ID is looked up only on first use and then kept in a static IntPtr.
 * IntPtr.Zero means "not yet looked up".
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Model.DataSeries
{
    [global::Android.Runtime.Register ("com/scichart/charting/model/dataSeries/DataSeriesType", DoNotGenerateAcw=true)]
    public sealed class DataSeriesType : global::Java.Lang.Enum
    {
        /// <summary>
        /// Cached JNI field IDs, one per enum constant. Each stays IntPtr.Zero until its property
        /// is first read, and that zero is what triggers the lookup.
        /// </summary>
        private static global::System.IntPtr Heatmap_jfieldId;
        private static global::System.IntPtr Hl_jfieldId;
        private static global::System.IntPtr Ohlc_jfieldId;
        private static global::System.IntPtr Xy_jfieldId;
        private static global::System.IntPtr Xyy_jfieldId;
        private static global::System.IntPtr Xyz_jfieldId;

        /// <summary>
        /// The handle is passed by ref to FindClass, so the class found on the first call is kept
        /// in java_class_handle and reused afterwards. The new modifier hides the same-named member
        /// of the base class.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/DataSeriesType", ref java_class_handle);
            }
        }

        /// <summary>
        /// Wraps an existing Java reference. transfer states whether this wrapper takes over that
        /// JNI reference; GetObject uses this path when Java hands back a constant.
        /// </summary>
        internal DataSeriesType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the Java static valueOf(String), filled on the first ValueOf call.
        /// </summary>
        private static IntPtr id_valueOf_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/model/dataSeries/DataSeriesType;", "")]
        public static unsafe DataSeriesType ValueOf (string name)
        {
            var class_ref = DataSeriesType.class_ref;
            
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
            // name becomes a JNI local string reference. The finally block deletes it whether or
            // not the Java call throws, so repeated calls do not fill the local reference table.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                // One argument slot is allocated on the stack, which is why the method is unsafe.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_name);
                // TransferLocalRef gives the returned local reference to the wrapper. A name that
                // matches no constant makes Java's enum valueOf throw IllegalArgumentException.
                var __rm = global::Java.Lang.Object.GetObject<DataSeriesType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        private static IntPtr id_values;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/method[@name='values' and count(parameter)=0]"
        [global::Android.Runtime.Register ("values", "()[Lcom/scichart/charting/model/dataSeries/DataSeriesType;", "")]
        public static DataSeriesType[] Values ()
        {
            var class_ref = DataSeriesType.class_ref;
            
            // The method ID is looked up once, then reused on every later call.
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
            // Java returns an array of constants. GetArray turns each element into a
            // DataSeriesType wrapper and takes ownership of the array's local reference.
            return (DataSeriesType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (DataSeriesType));
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/field[@name='Heatmap']"
        [Register ("Heatmap")]
        public static SciChart.Charting.Model.DataSeries.DataSeriesType Heatmap {
            get {
                // The Heatmap, Hl, Ohlc, Xy, Xyy and Xyz getters all follow the same pattern. The
                // field ID is looked up once, but the field itself is read again on every access,
                // and a wrapper is returned each time.
                if (Heatmap_jfieldId == IntPtr.Zero)
                    Heatmap_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Heatmap", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetStaticObjectField (class_ref, Heatmap_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/field[@name='Hl']"
        [Register ("Hl")]
        public static SciChart.Charting.Model.DataSeries.DataSeriesType Hl {
            get {
                if (Hl_jfieldId == IntPtr.Zero)
                    Hl_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Hl", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetStaticObjectField (class_ref, Hl_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/field[@name='Ohlc']"
        [Register ("Ohlc")]
        public static SciChart.Charting.Model.DataSeries.DataSeriesType Ohlc {
            get {
                if (Ohlc_jfieldId == IntPtr.Zero)
                    Ohlc_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Ohlc", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetStaticObjectField (class_ref, Ohlc_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/field[@name='Xy']"
        [Register ("Xy")]
        public static SciChart.Charting.Model.DataSeries.DataSeriesType Xy {
            get {
                if (Xy_jfieldId == IntPtr.Zero)
                    Xy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Xy", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetStaticObjectField (class_ref, Xy_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/field[@name='Xyy']"
        [Register ("Xyy")]
        public static SciChart.Charting.Model.DataSeries.DataSeriesType Xyy {
            get {
                if (Xyy_jfieldId == IntPtr.Zero)
                    Xyy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Xyy", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetStaticObjectField (class_ref, Xyy_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeriesType']/field[@name='Xyz']"
        [Register ("Xyz")]
        public static SciChart.Charting.Model.DataSeries.DataSeriesType Xyz {
            get {
                if (Xyz_jfieldId == IntPtr.Zero)
                    Xyz_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Xyz", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetStaticObjectField (class_ref, Xyz_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Holds the Java class handle that class_ref resolves; it stays zero until the first
        /// access.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// These two overrides report the Java class and the managed type this wrapper binds. The
        /// Java.Lang.Object base uses them for this wrapper.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DataSeriesType); }
        }
    }
}
