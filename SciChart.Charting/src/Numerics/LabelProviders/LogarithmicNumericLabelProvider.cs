/*
 * Wraps the Java LogarithmicNumericLabelProvider and binds only its two constructors: one with no
 * arguments and one taking an ILabelFormatter. Both constructors follow the same steps. They stop
 * if a handle already exists; otherwise they create a managed subclass from its own Java type, or
 * create this Java class through a cached constructor ID. All other behaviour comes from
 * FormatterLabelProviderBase.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace SciChart.Charting.Numerics.LabelProviders
{
    [global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/LogarithmicNumericLabelProvider", DoNotGenerateAcw=true)]
    public class LogarithmicNumericLabelProvider : global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase {
        /// <summary>
        /// Hides the base field so this class caches the handle of its own Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static IntPtr class_ref {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get {
                return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/LogarithmicNumericLabelProvider", ref java_class_handle);
            }
        }
        /// <summary>
        /// Points ThresholdClass and ThresholdType at this class instead of at
        /// FormatterLabelProviderBase.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
            get { return typeof (LogarithmicNumericLabelProvider); }
        }
        /// <summary>
        /// Wraps a Java object that already exists, taking over its reference or not as transfer
        /// says.
        /// </summary>
        protected LogarithmicNumericLabelProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe LogarithmicNumericLabelProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when this peer already has a Java object.
            if (Handle != IntPtr.Zero)
                return;

            // A subclass is built from its own Java type, so Java sees its overrides.
            if (GetType () != typeof (LogarithmicNumericLabelProvider)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                // The handle is set before the Java constructor runs, so callbacks made during
                // construction can find this peer.
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached ID of the one-argument constructor, kept apart from id_ctor because the two
        /// signatures differ.
        /// </summary>
        static IntPtr id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_;
        [global::Android.Runtime.Register (".ctor", "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", "")]
        public unsafe LogarithmicNumericLabelProvider (global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter labelFormatter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The formatter is packed into a JValue before the branch because both creation paths
            // pass it to the Java constructor.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (labelFormatter);
            // A subclass is created from its own Java type with the same constructor signature and
            // argument.
            if (GetType () != typeof (LogarithmicNumericLabelProvider)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", __args);
                return;
            }

            // Looked up once with the ILabelFormatter signature, then reused.
            if (id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ == IntPtr.Zero)
                id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args);
        }
    }
}
