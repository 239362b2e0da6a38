/*
 * Gives managed code a concrete wrapper for Java objects of the DataSeries class by overriding
 * each member with a direct JNI call into the Java object. Every member follows one pattern. It
 * resolves the Java method ID against DataSeries.class_ref on first use, stores it in a private
 * static field, packs any arguments into a stack-allocated JValue array in signature order, and
 * makes a virtual JNI call on Handle so the Java object's own implementation runs. Object results
 * are wrapped with TransferLocalRef, so the returned wrapper owns the local reference. The cached
 * method IDs are the only state any member keeps.
 */
using System;
using Android.Runtime;
using Java.Interop;

using SciChart.Charting.Numerics.CoordinateCalculators;
using SciChart.Data.Model;

namespace SciChart.Charting.Model.DataSeries
{
    [global::Android.Runtime.Register("com/scichart/charting/model/dataSeries/DataSeries", DoNotGenerateAcw=true)]
    internal class DataSeriesInvoker : DataSeries
    {
        /// <summary>
        /// One ID per Java method signature, each zero until its member is first called. JNI method
        /// IDs stay valid while the class is loaded, so one value serves every instance. The two
        /// getWindowedYRange fields exist because overloads with different signatures have distinct
        /// IDs.
        /// </summary>
        private static IntPtr id_updateXRange_Lcom_scichart_data_model_IRange_;
        private static IntPtr id_updateYRange_Lcom_scichart_data_model_IRange_;
        private static IntPtr id_getDataSeriesType;
        private static IntPtr id_getFifoCapacity;
        private static IntPtr id_setFifoCapacity_Ljava_lang_Integer_;
        private static IntPtr id_isFifo;
        private static IntPtr id_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
        private static IntPtr id_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
        private static IntPtr id_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;
        private static IntPtr id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z;
        private static IntPtr id_getCount;
        private static IntPtr id_clear_Z;
        private static IntPtr id_isDataEvenlySpaced;
        private static IntPtr id_isDataSortedAscending;
        /// <summary>
        /// Handle and ownership go to the base unchanged; this wrapper adds no state of its own.
        /// </summary>
        public DataSeriesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }
        /// <summary>
        /// Reports this wrapper type so threshold checks inherited from the base treat invoker
        /// instances as the exact type.
        /// </summary>
        protected override Type ThresholdType {
            get { return typeof (DataSeriesInvoker); }
        }
        /// <summary>
        /// Protected override; the Java updateXRange receives xRange's Java handle and decides what
        /// to do with it.
        /// </summary>
        [global::Android.Runtime.Register ("updateXRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateXRange_Lcom_scichart_data_model_IRange_Handler")]
        protected override unsafe void UpdateXRange (global::SciChart.Data.Model.IRange xRange)
        {
            // The ID comes from DataSeries.class_ref rather than the object's own class. A
            // superclass method ID called virtually still dispatches on the object's runtime Java
            // class, so a Java subclass override runs.
            if (id_updateXRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_updateXRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (DataSeries.class_ref, "updateXRange", "(Lcom/scichart/data/model/IRange;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (xRange);
            JNIEnv.CallVoidMethod (Handle, id_updateXRange_Lcom_scichart_data_model_IRange_, __args);
        }

        [global::Android.Runtime.Register ("updateYRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateYRange_Lcom_scichart_data_model_IRange_Handler")]
        protected override unsafe void UpdateYRange (global::SciChart.Data.Model.IRange yRange)
        {
            if (id_updateYRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_updateYRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (DataSeries.class_ref, "updateYRange", "(Lcom/scichart/data/model/IRange;)V");
            // One slot, matching the single IRange parameter in the signature.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (yRange);
            JNIEnv.CallVoidMethod (Handle, id_updateYRange_Lcom_scichart_data_model_IRange_, __args);
        }

        public override global::SciChart.Charting.Model.DataSeries.DataSeriesType DataSeriesType {
            [global::Android.Runtime.Register ("getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;", "GetGetDataSeriesTypeHandler")]
            get {
                if (id_getDataSeriesType == IntPtr.Zero)
                    id_getDataSeriesType = JNIEnv.GetMethodID (DataSeries.class_ref, "getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
                // The Java enum-like value comes back as a local reference, and TransferLocalRef
                // hands it to the wrapper, so no separate delete is needed.
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.CallObjectMethod (Handle, id_getDataSeriesType), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// A boxed Integer rather than int, so the value is a reference type and can be null where
        /// a plain int could not.
        /// </summary>
        public override unsafe global::Java.Lang.Integer FifoCapacity {
            [global::Android.Runtime.Register ("getFifoCapacity", "()Ljava/lang/Integer;", "GetGetFifoCapacityHandler")]
            get {
                if (id_getFifoCapacity == IntPtr.Zero)
                    id_getFifoCapacity = JNIEnv.GetMethodID (DataSeries.class_ref, "getFifoCapacity", "()Ljava/lang/Integer;");
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getFifoCapacity), JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("setFifoCapacity", "(Ljava/lang/Integer;)V", "GetSetFifoCapacity_Ljava_lang_Integer_Handler")]
            set {
                if (id_setFifoCapacity_Ljava_lang_Integer_ == IntPtr.Zero)
                    id_setFifoCapacity_Ljava_lang_Integer_ = JNIEnv.GetMethodID (DataSeries.class_ref, "setFifoCapacity", "(Ljava/lang/Integer;)V");
                // The setter passes value's Java handle in the one slot the (Ljava/lang/Integer;)V
                // signature expects.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setFifoCapacity_Ljava_lang_Integer_, __args);
            }
        }

        public override bool IsFifo {
            [global::Android.Runtime.Register ("isFifo", "()Z", "GetIsFifoHandler")]
            get {
                // Read on every access from the Java side; this wrapper does not derive it from
                // FifoCapacity.
                if (id_isFifo == IntPtr.Zero)
                    id_isFifo = JNIEnv.GetMethodID (DataSeries.class_ref, "isFifo", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_isFifo);
            }
        }

        /// <summary>
        /// Returns void, so the caller sees only what the Java method does to the objects it is
        /// handed.
        /// </summary>
        [global::Android.Runtime.Register ("getIndicesXRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V", "GetGetIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
        public override unsafe void GetIndicesXRange (global::SciChart.Data.Model.IndexRange xIndicesRange, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator)
        {
            if (id_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == IntPtr.Zero)
                id_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNIEnv.GetMethodID (DataSeries.class_ref, "getIndicesXRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V");
            // Slot order must follow the JNI signature: the IndexRange first, then the coordinate
            // calculator. Swapping them would hand Java arguments of the wrong types.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (xIndicesRange);
            __args [1] = new JValue (xCoordinateCalculator);
            JNIEnv.CallVoidMethod (Handle, id_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_, __args);
        }

        /// <summary>
        /// Same shape as GetIndicesXRange but bound to getIndicesYRange; the Y calculator is passed
        /// second.
        /// </summary>
        [global::Android.Runtime.Register ("getIndicesYRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V", "GetGetIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
        public override unsafe void GetIndicesYRange (global::SciChart.Data.Model.IndexRange yIndicesRange, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator yCoordinateCalculator)
        {
            if (id_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == IntPtr.Zero)
                id_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNIEnv.GetMethodID (DataSeries.class_ref, "getIndicesYRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (yIndicesRange);
            __args [1] = new JValue (yCoordinateCalculator);
            JNIEnv.CallVoidMethod (Handle, id_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_, __args);
        }

        /// <summary>
        /// This overload picks the window by a coordinate calculator. getPositiveRange travels as a
        /// JNI boolean in the second slot.
        /// </summary>
        [global::Android.Runtime.Register ("getWindowedYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;", "GetGetWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ZHandler")]
        public override unsafe global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordCalc, bool getPositiveRange)
        {
            if (id_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z == IntPtr.Zero)
                id_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z = JNIEnv.GetMethodID (DataSeries.class_ref, "getWindowedYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (xCoordCalc);
            __args [1] = new JValue (getPositiveRange);
            // The returned IRange is wrapped with TransferLocalRef, so the wrapper owns and later
            // releases the local reference.
            return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// This overload picks the window by an IndexRange. It needs its own cached ID because its
        /// signature differs from the calculator overload.
        /// </summary>
        [global::Android.Runtime.Register ("getWindowedYRange", "(Lcom/scichart/data/model/IndexRange;Z)Lcom/scichart/data/model/IRange;", "GetGetWindowedYRange_Lcom_scichart_data_model_IndexRange_ZHandler")]
        public override unsafe global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Data.Model.IndexRange xIndexRange, bool getPositiveRange)
        {
            if (id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z == IntPtr.Zero)
                id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z = JNIEnv.GetMethodID (DataSeries.class_ref, "getWindowedYRange", "(Lcom/scichart/data/model/IndexRange;Z)Lcom/scichart/data/model/IRange;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (xIndexRange);
            __args [1] = new JValue (getPositiveRange);
            return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z, __args), JniHandleOwnership.TransferLocalRef);
        }

        public override int Count {
            [global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler")]
            get {
                if (id_getCount == IntPtr.Zero)
                    id_getCount = JNIEnv.GetMethodID (DataSeries.class_ref, "getCount", "()I");
                // A primitive int result comes straight back from CallIntMethod, with no wrapper
                // or reference to release.
                return JNIEnv.CallIntMethod (Handle, id_getCount);
            }
        }

        [global::Android.Runtime.Register ("clear", "(Z)V", "GetClear_ZHandler")]
        public override unsafe void Clear (bool retainCapacity)
        {
            // Bound to the (Z)V overload, so it cannot reach the no-argument clear inherited from
            // DataSeriesCore.
            if (id_clear_Z == IntPtr.Zero)
                id_clear_Z = JNIEnv.GetMethodID (DataSeries.class_ref, "clear", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (retainCapacity);
            JNIEnv.CallVoidMethod (Handle, id_clear_Z, __args);
        }

        public override bool IsDataEvenlySpaced {
            [global::Android.Runtime.Register ("isDataEvenlySpaced", "()Z", "GetIsDataEvenlySpacedHandler")]
            get {
                if (id_isDataEvenlySpaced == IntPtr.Zero)
                    id_isDataEvenlySpaced = JNIEnv.GetMethodID (DataSeries.class_ref, "isDataEvenlySpaced", "()Z");
                // The answer is computed by the Java object on every read; nothing is cached on
                // the managed side.
                return JNIEnv.CallBooleanMethod (Handle, id_isDataEvenlySpaced);
            }
        }

        public override bool IsDataSortedAscending {
            [global::Android.Runtime.Register ("isDataSortedAscending", "()Z", "GetIsDataSortedAscendingHandler")]
            get {
                // Same pattern as IsDataEvenlySpaced: each read asks the Java object afresh.
                if (id_isDataSortedAscending == IntPtr.Zero)
                    id_isDataSortedAscending = JNIEnv.GetMethodID (DataSeries.class_ref, "isDataSortedAscending", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_isDataSortedAscending);
            }
        }

    }
}
