/*
 * Wraps the Java LogarithmicNumericLabelFormatter, a subclass of NumericLabelFormatterBase, and
 * binds one method, CreateLabelFormatterFor, which turns a ScientificNotation value into an
 * ILabelFormatter. Managed calls reach Java through JNI. Java calls to a managed override come
 * back through the static n_ method, whose delegate the runtime gets from the handler named in the
 * Register attribute. The class handle, constructor ID and method ID are looked up on first use
 * and cached in static fields.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;
using SciChart.Charting.Visuals.Axes;
using Object = Java.Lang.Object;

namespace SciChart.Charting.Numerics.LabelProviders
{
    [global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/LogarithmicNumericLabelFormatter", DoNotGenerateAcw=true)]
    public class LogarithmicNumericLabelFormatter : global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatterBase {
        /// <summary>
        /// Declared new so this class caches the handle of its own Java class instead of sharing
        /// the base class field, which holds a different class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static IntPtr class_ref {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get {
                return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/LogarithmicNumericLabelFormatter", ref java_class_handle);
            }
        }
        /// <summary>
        /// These overrides make ThresholdClass and ThresholdType report this class rather than the
        /// base. CreateLabelFormatterFor uses them to pick a virtual or non-virtual call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
            get { return typeof (LogarithmicNumericLabelFormatter); }
        }
        /// <summary>
        /// Wraps an existing Java instance when a Java object of this class reaches managed code.
        /// </summary>
        protected LogarithmicNumericLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe LogarithmicNumericLabelFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle already exists, so an object Java has already created
            // gets no second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created from its own Java type, so its overrides are visible
            // from Java.
            if (GetType () != typeof (LogarithmicNumericLabelFormatter)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The no-argument constructor ID is looked up once and then reused.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            // Two-step creation sets the handle before the Java constructor runs, so callbacks
            // made during construction resolve to this peer.
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }
        static Delegate cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on CreateLabelFormatterFor; the runtime asks for it when
        /// a managed subclass overrides that method, and the delegate is built once.
        /// </summary>
        static Delegate GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler ()
        {
            if (cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ == null)
                cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_);
            return cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
        }

        /// <summary>
        /// Called by Java when a managed subclass overrides createLabelFormatterFor. Both arguments
        /// are wrapped without taking ownership, and the managed result goes back as a new local
        /// reference for Java.
        /// </summary>
        static IntPtr n_CreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scientificNotation)
        {
            global::SciChart.Charting.Numerics.LabelProviders.LogarithmicNumericLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.LogarithmicNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.ScientificNotation scientificNotation = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ScientificNotation> (native_scientificNotation, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CreateLabelFormatterFor (scientificNotation));
        }
#pragma warning restore 0169

        static IntPtr id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
        [global::Android.Runtime.Register ("createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;", "GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler")]
        protected override unsafe global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter CreateLabelFormatterFor (global::SciChart.Charting.Visuals.Axes.ScientificNotation scientificNotation)
        {
            // The method ID is resolved once against this class and cached in the static field.
            if (id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ == IntPtr.Zero)
                id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ = JNIEnv.GetMethodID (class_ref, "createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (scientificNotation);
            global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter __ret;
            // For subclasses the call is non-virtual, so a base call from an override runs this
            // class's Java code instead of looping into managed code. The returned local reference
            // is taken over by the wrapper.
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter> (JNIEnv.CallObjectMethod  (Handle, id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }
    }
}
