/*
 * Gives .NET two static getters that call static Java methods on the bound LogoUtil class and wrap
 * the results as a Bitmap or a Drawable. Each getter caches its JNI method ID in its own static
 * field, and both share class_ref. Instances hold no state of their own; the constructors only
 * bind or create a Java peer.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace SciChart.Core.Utility {


    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogoUtil']"
    [global::Android.Runtime.Register("com/scichart/core/utility/LogoUtil", DoNotGenerateAcw=true)]
    public sealed class LogoUtil : global::Java.Lang.Object {

        /// <summary>
        /// Cached class reference, which stays zero until class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass stores the reference on the first call and reuses it on later ones.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/core/utility/LogoUtil", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (LogoUtil); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance under the given ownership rule.
        /// </summary>
        internal LogoUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogoUtil']/constructor[@name='LogoUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public LogoUtil ()
            : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the runtime is wrapping an existing Java object,
            // so no new one is created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            if (GetType () != typeof (LogoUtil)) {
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Method ID for getPoweredBySciChartLogo, zero until the getter first runs.
        /// </summary>
        static IntPtr id_getPoweredBySciChartLogo;
        public static unsafe global::Android.Graphics.Bitmap? PoweredBySciChartLogo
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogoUtil']/method[@name='getPoweredBySciChartLogo' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getPoweredBySciChartLogo", "()Landroid/graphics/Bitmap;", "")]
            get {
                // The static method ID is looked up only while the cached value is zero.
                if (id_getPoweredBySciChartLogo == IntPtr.Zero)
                    id_getPoweredBySciChartLogo = JNIEnv.GetStaticMethodID (class_ref, "getPoweredBySciChartLogo", "()Landroid/graphics/Bitmap;");
                // TransferLocalRef lets the wrapper take over the local reference returned by
                // CallStaticObjectMethod. Every read calls Java again, because the result is not
                // cached here.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPoweredBySciChartLogo), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getPoweredBySciChartLogoDrawable;
        public static unsafe global::Android.Graphics.Drawables.Drawable? PoweredBySciChartLogoDrawable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogoUtil']/method[@name='getPoweredBySciChartLogoDrawable' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getPoweredBySciChartLogoDrawable", "()Landroid/graphics/drawable/Drawable;", "")]
            get {
                // Lazy, cached lookup of the second static method, done the same way as for the
                // Bitmap getter.
                if (id_getPoweredBySciChartLogoDrawable == IntPtr.Zero)
                    id_getPoweredBySciChartLogoDrawable = JNIEnv.GetStaticMethodID (class_ref, "getPoweredBySciChartLogoDrawable", "()Landroid/graphics/drawable/Drawable;");
                // Same steps as PoweredBySciChartLogo, except that the Java result is wrapped as a
                // Drawable.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPoweredBySciChartLogoDrawable), JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
