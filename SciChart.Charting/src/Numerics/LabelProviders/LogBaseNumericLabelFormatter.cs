/*
 * Wraps a Java label formatter so that managed code can ask it for an axis label or a cursor label
 * for a double value, and can hand it a logarithmic axis to update from. Each bound Java method
 * has three parts: a managed method that calls Java through JNI, a static n_ callback, and a
 * cached delegate the runtime uses when Java calls a managed override. Class and method IDs are
 * looked up on first use and kept in static fields. The string-returning FormatLabel and
 * FormatCursorLabel satisfy ILabelFormatter by converting the Java char sequence that the
 * Formatted methods return.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;
using SciChart.Charting.Visuals.Axes;
using Object = Java.Lang.Object;

namespace SciChart.Charting.Numerics.LabelProviders
{
    [global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/LogBaseNumericLabelFormatter", DoNotGenerateAcw=true)]
    public class LogBaseNumericLabelFormatter : Object, ILabelFormatter {
        /// <summary>
        /// Cached JNI class handle. JNIEnv.FindClass fills it on the first read of class_ref, and
        /// later reads reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get {
                // Passing the field by ref lets FindClass store the handle, so later reads skip
                // the lookup.
                return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/LogBaseNumericLabelFormatter", ref java_class_handle);
            }
        }
        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// binds. The call methods compare the runtime type with ThresholdType to choose between a
        /// virtual and a non-virtual JNI call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
            get { return typeof (LogBaseNumericLabelFormatter); }
        }
        /// <summary>
        /// The runtime uses this to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the given reference.
        /// </summary>
        protected LogBaseNumericLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe LogBaseNumericLabelFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, for example when Java
            // created it and the runtime then built this peer, so no second instance is made.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the subclass's own type, so
            // calls made on the Java side reach its overrides.
            if (GetType () != typeof (LogBaseNumericLabelFormatter)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                // Creation is split in two so the handle is set on this peer before the Java
                // constructor runs; any callback made during construction can then find it.
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The constructor ID is looked up once and cached in id_ctor.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }
        /// <summary>
        /// One delegate around n_FormatCursorLabel_D, built once and reused for every registration
        /// of formatCursorLabel.
        /// </summary>
        static Delegate cb_formatCursorLabel_D;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of FormatCursorLabelFormatted. The runtime calls it to
        /// get the native entry point when a managed subclass overrides that method.
        /// </summary>
        static Delegate GetFormatCursorLabel_DHandler ()
        {
            if (cb_formatCursorLabel_D == null)
                cb_formatCursorLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatCursorLabel_D);
            return cb_formatCursorLabel_D;
        }

        /// <summary>
        /// Entry point when Java calls formatCursorLabel on a managed subclass. It finds the
        /// managed peer without taking ownership of the Java reference, runs the override, and
        /// returns the result as a local JNI reference.
        /// </summary>
        static IntPtr n_FormatCursorLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
        {
            return global::Android.Runtime.CharSequence.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.LogBaseNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FormatCursorLabelFormatted (dataValue));
        }
#pragma warning restore 0169

        static IntPtr id_formatCursorLabel_D;
        [global::Android.Runtime.Register ("formatCursorLabel", "(D)Ljava/lang/CharSequence;", "GetFormatCursorLabel_DHandler")]
        public virtual unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (double dataValue)
        {
            // The method ID is fetched once and then reused from the static field.
            if (id_formatCursorLabel_D == IntPtr.Zero)
                id_formatCursorLabel_D = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(D)Ljava/lang/CharSequence;");
            // A single JValue on the stack carries the double argument and lives only for this
            // call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (dataValue);
            global::Java.Lang.ICharSequence __ret;
            // If the object is exactly this type, a virtual call is fine. For a subclass, a
            // non-virtual call on ThresholdClass runs the Java implementation, because a virtual
            // call would dispatch back to the managed override and recurse. This branch looks up
            // the method ID on every call.
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatCursorLabel_D, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        /// <summary>
        /// ILabelFormatter member: converts the char sequence to a string, and returns null when
        /// the Java call returns null.
        /// </summary>
        public string FormatCursorLabel (double dataValue) {
            return FormatCursorLabelFormatted (dataValue)?.ToString ();
        }

        /// <summary>
        /// Cached delegate for formatLabel, built once by GetFormatLabel_DHandler.
        /// </summary>
        static Delegate cb_formatLabel_D;
#pragma warning disable 0169
        static Delegate GetFormatLabel_DHandler ()
        {
            if (cb_formatLabel_D == null)
                cb_formatLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatLabel_D);
            return cb_formatLabel_D;
        }

        /// <summary>
        /// Follows the same path as n_FormatCursorLabel_D, but runs FormatLabelFormatted.
        /// </summary>
        static IntPtr n_FormatLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
        {
            return global::Android.Runtime.CharSequence.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.LogBaseNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FormatLabelFormatted (dataValue));
        }
#pragma warning restore 0169

        static IntPtr id_formatLabel_D;
        [global::Android.Runtime.Register ("formatLabel", "(D)Ljava/lang/CharSequence;", "GetFormatLabel_DHandler")]
        public virtual unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (double dataValue)
        {
            if (id_formatLabel_D == IntPtr.Zero)
                id_formatLabel_D = JNIEnv.GetMethodID (class_ref, "formatLabel", "(D)Ljava/lang/CharSequence;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (dataValue);
            global::Java.Lang.ICharSequence __ret;
            // Same virtual or non-virtual choice as in FormatCursorLabelFormatted, so a managed
            // override that calls base reaches the Java code rather than itself.
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatLabel_D, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        /// <summary>
        /// Returns null when FormatLabelFormatted returns null, just as FormatCursorLabel does.
        /// </summary>
        public string FormatLabel (double dataValue) {
            return FormatLabelFormatted (dataValue)?.ToString ();
        }

        static Delegate cb_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_;
#pragma warning disable 0169
        static Delegate GetUpdate_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_Handler ()
        {
            if (cb_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_ == null)
                cb_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_);
            return cb_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_;
        }

        /// <summary>
        /// Java entry point for update: wraps both the formatter and the axis without taking
        /// ownership of their references, then calls the managed Update.
        /// </summary>
        static void n_Update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
        {
            global::SciChart.Charting.Numerics.LabelProviders.LogBaseNumericLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.LogBaseNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.ILogarithmicNumericAxis axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ILogarithmicNumericAxis> (native_axis, JniHandleOwnership.DoNotTransfer);
            __this.Update (axis);
        }
#pragma warning restore 0169

        static IntPtr id_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_;
        [global::Android.Runtime.Register ("update", "(Lcom/scichart/charting/visuals/axes/ILogarithmicNumericAxis;)V", "GetUpdate_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_Handler")]
        public virtual unsafe void Update (global::SciChart.Charting.Visuals.Axes.ILogarithmicNumericAxis axis)
        {
            if (id_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_ == IntPtr.Zero)
                id_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/charting/visuals/axes/ILogarithmicNumericAxis;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (axis);
            // Non-virtual for subclasses, so an override of Update that calls base runs the Java
            // update instead of looping back into managed code.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_update_Lcom_scichart_charting_visuals_axes_ILogarithmicNumericAxis_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lcom/scichart/charting/visuals/axes/ILogarithmicNumericAxis;)V"), __args);
        }

        /// <summary>
        /// Explicit ILabelFormatter member. The interface passes a plain Java object, so it is cast
        /// on the Java side to ILogarithmicNumericAxis before the typed Update runs; an axis whose
        /// Java object is not of that type cannot pass this cast.
        /// </summary>
        void ILabelFormatter.Update (global::Java.Lang.Object axis)
        {
            Update (axis.JavaCast<global::SciChart.Charting.Visuals.Axes.ILogarithmicNumericAxis>());
        }
    }
}
