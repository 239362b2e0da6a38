/*
 * Exposes a Java range-calculation helper to managed code through JNI. It offers a protected
 * ParentSurface field accessor, an overridable windowed Y-range query, three overridable
 * data-range updates and two static series-to-axis checks. Managed-to-Java calls look up their
 * field or method ID once, cache it in a static field, pack arguments into a stack-allocated
 * JValue array and call into Java. Java-to-managed calls enter through the static n_ callbacks,
 * which the registered Get...Handler methods supply as cached delegates. Those callbacks wrap the
 * raw handles and call the virtual managed method, so subclass overrides run.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace SciChart.Charting.Visuals.Axes.RangeCalculators
{
    [Register ("com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculationHelper2DBase", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
    public abstract class RangeCalculationHelper2DBase : RangeCalculatorHelperBase, IRangeCalculationHelper
    {

        // Cached JNI field ID for parentSurface, zero until the first get or set. Both accessors
        // share it, and a field ID stays valid while its class is loaded, so one lookup serves
        // every later access.
        static IntPtr parentSurface_jfieldId;

        // The following are fields from: com.scichart.charting.visuals.axes.rangeCalculators.RangeCalculationHelper2DBase

        [Register ("parentSurface")]
        protected SciChart.Charting.Visuals.ISciChartSurface ParentSurface {
            get {
                // Resolves the field ID lazily on first access; later reads skip the lookup.
                if (parentSurface_jfieldId == IntPtr.Zero)
                    parentSurface_jfieldId = JNIEnv.GetFieldID (class_ref, "parentSurface", "Lcom/scichart/charting/visuals/ISciChartSurface;");
                // GetObjectField returns a new local reference, and TransferLocalRef hands it to
                // the returned wrapper, which takes over releasing it.
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.ISciChartSurface> (JNIEnv.GetObjectField (Handle, parentSurface_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Same lazy lookup as the getter, so whichever accessor runs first fills the
                // shared cache.
                if (parentSurface_jfieldId == IntPtr.Zero)
                    parentSurface_jfieldId = JNIEnv.GetFieldID (class_ref, "parentSurface", "Lcom/scichart/charting/visuals/ISciChartSurface;");
                // The managed value becomes a temporary local reference. The Java field keeps its
                // own reference, so this one is deleted in finally even if SetField throws, which
                // stops local references from piling up.
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, parentSurface_jfieldId, local_value);
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }
        // Holds the class reference once FindClass has found it; it is passed by ref so the lookup
        // runs only on the first class_ref access.
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculationHelper2DBase", ref java_class_handle);
            }
        }

        // ThresholdClass and ThresholdType together decide, in each instance method below, whether
        // the call into Java is made virtually or nonvirtually.
        protected override System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override System.Type ThresholdType {
            get { return typeof (RangeCalculationHelper2DBase); }
        }

        // Wraps an existing Java object instead of creating one; transfer says whether this
        // wrapper takes over the given reference. The invoker type relies on this constructor.
        protected RangeCalculationHelper2DBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static Delegate cb_getWindowedYRange_Ljava_util_Map_;
#pragma warning disable 0169
        // Returns the delegate that Java calls for getWindowedYRange, creating it on the first
        // request and reusing the cached one afterwards.
        static Delegate GetGetWindowedYRange_Ljava_util_Map_Handler ()
        {
            if (cb_getWindowedYRange_Ljava_util_Map_ == null)
                cb_getWindowedYRange_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetWindowedYRange_Ljava_util_Map_);
            return cb_getWindowedYRange_Ljava_util_Map_;
        }

        // Entry point when Java calls getWindowedYRange on an object with a managed wrapper. The
        // receiver and the map arrive as borrowed references (DoNotTransfer), and the map is
        // viewed as a managed dictionary. The result goes back as a new local reference that Java
        // then owns.
        static IntPtr n_GetWindowedYRange_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xCoordCalcs)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculationHelper2DBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            IDictionary<string, SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator>? xCoordCalcs = Android.Runtime.JavaDictionary<string, SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator>.FromJniHandle (native_xCoordCalcs, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetWindowedYRange (xCoordCalcs!));
        }
#pragma warning restore 0169

        static IntPtr id_getWindowedYRange_Ljava_util_Map_;
        // Returns the Y range computed for the given string-keyed map of coordinate calculators;
        // the map is handed to Java as is.
        [Register ("getWindowedYRange", "(Ljava/util/Map;)Lcom/scichart/data/model/IRange;", "GetGetWindowedYRange_Ljava_util_Map_Handler")]
        public virtual unsafe SciChart.Data.Model.IRange? GetWindowedYRange (IDictionary<string, SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator>? xCoordCalcs)
        {
            if (id_getWindowedYRange_Ljava_util_Map_ == IntPtr.Zero)
                id_getWindowedYRange_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "getWindowedYRange", "(Ljava/util/Map;)Lcom/scichart/data/model/IRange;");
            // The dictionary is converted to a Java map reference for the call and deleted in
            // finally, whether the call returns or throws.
            IntPtr native_xCoordCalcs = Android.Runtime.JavaDictionary<string, SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator>.ToLocalJniHandle (xCoordCalcs);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_xCoordCalcs);
                global::SciChart.Data.Model.IRange __ret;
                // On a wrapper whose type is ThresholdType, the call is virtual and reaches
                // whatever Java override exists. On a managed subclass that overrides
                // GetWindowedYRange and calls base, GetType() differs, so this Java class's method
                // is called nonvirtually. A virtual call there would come back through the
                // callback into the same override and recurse. The nonvirtual branch looks up its
                // method ID on every call.
                if (GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getWindowedYRange_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWindowedYRange", "(Ljava/util/Map;)Lcom/scichart/data/model/IRange;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_xCoordCalcs);
            }
        }

        // Cached ID of the three-argument Java constructor, used only when the exact type is being
        // built.
        static IntPtr id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_;
        // com.scichart.charting.visuals.axes.rangeCalculators.RangeCalculationHelper2DBase
        [Register (".ctor", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V", "")]
        protected unsafe RangeCalculationHelper2DBase (SciChart.Data.Model.IRange? maximumRange, SciChart.Data.Model.IRange? dataRange, SciChart.Data.Numerics.Math.IMath? math) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set by the base constructor means a Java object exists, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V";
            JValue* __args = stackalloc JValue [3];
            // Arguments follow the order of the constructor signature in __id: maximum range, data
            // range, math.
            __args [0] = new JValue (maximumRange);
            __args [1] = new JValue (dataRange);
            __args [2] = new JValue (math);
            // For a managed subclass, the object is created from the Java class registered for
            // that subclass, so Java-side calls to overridden methods come back into managed code.
            if (GetType () != typeof (RangeCalculationHelper2DBase)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), __id, __args),
                        JniHandleOwnership.TransferLocalRef);
                // Construction is split in two steps. StartCreateInstance allocates the object and
                // SetHandle binds it to this wrapper. FinishCreateInstance then runs the Java
                // constructor with the same arguments.
                JNIEnv.FinishCreateInstance (Handle, __id, __args);
                return;
            }

            // Lazily resolves the constructor ID against class_ref, as with the method IDs.
            if (id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_ == IntPtr.Zero)
                id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_, __args);
        }

        static IntPtr id_isValidSeriesForXAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_;
        // Static Java check of whether rs belongs with the X axis named by xAxisId. Being static,
        // it has no virtual or nonvirtual choice and always calls through class_ref.
        [Register ("isValidSeriesForXAxis", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;Ljava/lang/String;)Z", "")]
        protected static unsafe bool IsValidSeriesForXAxis (SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries? rs, string? xAxisId)
        {
            if (id_isValidSeriesForXAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_ == IntPtr.Zero)
                id_isValidSeriesForXAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isValidSeriesForXAxis", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;Ljava/lang/String;)Z");
            // The axis id is copied into a new Java string for the call and deleted in finally
            // once the call has returned or thrown.
            IntPtr native_xAxisId = JNIEnv.NewString (xAxisId);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (rs);
                __args [1] = new JValue (native_xAxisId);
                var __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_isValidSeriesForXAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_, __args);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_xAxisId);
            }
        }

        static IntPtr id_isValidSeriesForYAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_;
        // Same as the X-axis check, but Java tests rs against the Y axis named by yAxisId.
        [Register ("isValidSeriesForYAxis", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;Ljava/lang/String;)Z", "")]
        protected static unsafe bool IsValidSeriesForYAxis (SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries? rs, string? yAxisId)
        {
            if (id_isValidSeriesForYAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_ == IntPtr.Zero)
                id_isValidSeriesForYAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isValidSeriesForYAxis", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;Ljava/lang/String;)Z");
            // Temporary Java copy of the axis id, released in finally like the X-axis variant.
            IntPtr native_yAxisId = JNIEnv.NewString (yAxisId);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (rs);
                __args [1] = new JValue (native_yAxisId);
                var __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_isValidSeriesForYAxis_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Ljava_lang_String_, __args);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_yAxisId);
            }
        }

        // Cached callback delegate for updateDataRange, created on first request by the handler
        // below.
        static Delegate cb_updateDataRange_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
        static Delegate GetUpdateDataRange_Lcom_scichart_data_model_IRange_Handler ()
        {
            if (cb_updateDataRange_Lcom_scichart_data_model_IRange_ == null)
                cb_updateDataRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateDataRange_Lcom_scichart_data_model_IRange_);
            return cb_updateDataRange_Lcom_scichart_data_model_IRange_;
        }

        // Java calls to updateDataRange land here. The range is wrapped without taking ownership,
        // and the call then reaches UpdateDataRange, including any managed override.
        static void n_UpdateDataRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataRange)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculationHelper2DBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dataRange = global::Java.Lang.Object.GetObject<SciChart.Data.Model.IRange> (native_dataRange, JniHandleOwnership.DoNotTransfer);
            __this.UpdateDataRange (dataRange);
        }
#pragma warning restore 0169

        static IntPtr id_updateDataRange_Lcom_scichart_data_model_IRange_;
        // Overrides the base class member, so calls made through the base type also reach this
        // Java method.
        [Register ("updateDataRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateDataRange_Lcom_scichart_data_model_IRange_Handler")]
        protected override unsafe void UpdateDataRange (SciChart.Data.Model.IRange? dataRange)
        {
            if (id_updateDataRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_updateDataRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "updateDataRange", "(Lcom/scichart/data/model/IRange;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (dataRange);
            // Same threshold rule as in GetWindowedYRange; the nonvirtual branch resolves its
            // method ID on each call.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_updateDataRange_Lcom_scichart_data_model_IRange_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateDataRange", "(Lcom/scichart/data/model/IRange;)V"), __args);
        }

        // Cached callback delegate for updateXDataRange.
        static Delegate cb_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_;
#pragma warning disable 0169
        static Delegate GetUpdateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_Handler ()
        {
            if (cb_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ == null)
                cb_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_);
            return cb_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_;
        }

        // The "!" only silences the nullability warning; a null Java collection still arrives as
        // null.
        static void n_UpdateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderableSeries)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculationHelper2DBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var renderableSeries = global::Java.Lang.Object.GetObject<SciChart.Charting.Model.RenderableSeriesCollection> (native_renderableSeries, JniHandleOwnership.DoNotTransfer);
            __this.UpdateXDataRange (renderableSeries!);
        }
#pragma warning restore 0169

        static IntPtr id_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_;
        // Has Java update the X data range from the given series collection; subclasses may
        // override it, and callbacks from Java reach the override.
        [Register ("updateXDataRange", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V", "GetUpdateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_Handler")]
        protected virtual unsafe void UpdateXDataRange (SciChart.Charting.Model.RenderableSeriesCollection? renderableSeries)
        {
            if (id_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ == IntPtr.Zero)
                id_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ = JNIEnv.GetMethodID (class_ref, "updateXDataRange", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (renderableSeries);
            // Virtual call for the exact threshold type, nonvirtual otherwise, as in the methods
            // above.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_updateXDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateXDataRange", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V"), __args);
        }

        // Cached callback delegate for updateYDataRange.
        static Delegate cb_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_;
#pragma warning disable 0169
        static Delegate GetUpdateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_Handler ()
        {
            if (cb_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ == null)
                cb_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_);
            return cb_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_;
        }

        // Java-to-managed entry for updateYDataRange, mirroring the X variant.
        static void n_UpdateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderableSeries)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculationHelper2DBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var renderableSeries = global::Java.Lang.Object.GetObject<SciChart.Charting.Model.RenderableSeriesCollection> (native_renderableSeries, JniHandleOwnership.DoNotTransfer);
            __this.UpdateYDataRange (renderableSeries!);
        }
#pragma warning restore 0169

        static IntPtr id_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_;
        // Y counterpart of UpdateXDataRange, with the same dispatch and override behaviour.
        [Register ("updateYDataRange", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V", "GetUpdateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_Handler")]
        protected virtual unsafe void UpdateYDataRange (SciChart.Charting.Model.RenderableSeriesCollection? renderableSeries)
        {
            if (id_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ == IntPtr.Zero)
                id_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_ = JNIEnv.GetMethodID (class_ref, "updateYDataRange", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (renderableSeries);
            // Same threshold dispatch; a managed override calling base reaches the Java
            // implementation nonvirtually.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_updateYDataRange_Lcom_scichart_charting_model_RenderableSeriesCollection_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateYDataRange", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V"), __args);
        }
    }
}
