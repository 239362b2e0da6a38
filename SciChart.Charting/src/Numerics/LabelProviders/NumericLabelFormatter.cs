/*
 * Wraps the Java NumericLabelFormatter, which derives from NumericLabelFormatterBase, and binds
 * CreateLabelFormatterFor, which turns a ScientificNotation value into an ILabelFormatter. It has
 * the same shape as LogarithmicNumericLabelFormatter but binds a different Java class, so its JNI
 * IDs and delegate are cached in its own static fields. Managed calls go out through JNI, and Java
 * calls to a managed override come back through n_CreateLabelFormatterFor.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;
using SciChart.Charting.Visuals.Axes;
using Object = Java.Lang.Object;

namespace SciChart.Charting.Numerics.LabelProviders
{
    [global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/NumericLabelFormatter", DoNotGenerateAcw=true)]
    public class NumericLabelFormatter : NumericLabelFormatterBase {
        /// <summary>
        /// Hides the base field so this class keeps the handle of its own Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static IntPtr class_ref {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get {
                return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/NumericLabelFormatter", ref java_class_handle);
            }
        }
        /// <summary>
        /// These make this class the threshold, so calls from a managed subclass reach its Java
        /// methods non-virtually.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
            get { return typeof (NumericLabelFormatter); }
        }
        /// <summary>
        /// Used by the runtime to wrap an existing Java NumericLabelFormatter.
        /// </summary>
        protected NumericLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe NumericLabelFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An existing handle means the Java side already made the object, so nothing more is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created through its own Java type, so Java-side calls reach
            // its overrides.
            if (GetType () != typeof (NumericLabelFormatter)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The constructor ID is cached after the first lookup.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            // The handle is set first, then the Java constructor runs, so callbacks made during
            // construction find this peer.
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }
        static Delegate cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on CreateLabelFormatterFor; it builds the delegate once,
        /// and the runtime uses it when a managed subclass overrides that method.
        /// </summary>
        static Delegate GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler ()
        {
            if (cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ == null)
                cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_);
            return cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
        }

        /// <summary>
        /// Resolves this peer and the notation without taking ownership, runs the managed override,
        /// and returns its result to Java as a new local reference.
        /// </summary>
        static IntPtr n_CreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scientificNotation)
        {
            global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.ScientificNotation scientificNotation = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ScientificNotation> (native_scientificNotation, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CreateLabelFormatterFor (scientificNotation));
        }
#pragma warning restore 0169

        static IntPtr id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
        [global::Android.Runtime.Register ("createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;", "GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler")]
        protected override unsafe global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter CreateLabelFormatterFor (global::SciChart.Charting.Visuals.Axes.ScientificNotation scientificNotation)
        {
            // Resolved against this class once, then reused from the static field.
            if (id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ == IntPtr.Zero)
                id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ = JNIEnv.GetMethodID (class_ref, "createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (scientificNotation);
            global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter __ret;
            // A virtual call is used only when the object is exactly this type. A subclass gets a
            // non-virtual call so a base call from its override runs the Java code instead of
            // recursing; the returned local reference is taken over by the wrapper.
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter> (JNIEnv.CallObjectMethod  (Handle, id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }
    }
}
