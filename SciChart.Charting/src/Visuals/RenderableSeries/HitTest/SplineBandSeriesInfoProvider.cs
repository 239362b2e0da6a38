/*
 * Binds the Java spline band series-info provider, a subclass of DefaultBandSeriesInfoProvider.
 * Apart from its own class lookup and a parameterless constructor, all behaviour comes from the
 * base binding and the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest
{
    [Register ("com/scichart/charting/visuals/renderableSeries/hitTest/SplineBandSeriesInfoProvider", DoNotGenerateAcw=true)]
    public class SplineBandSeriesInfoProvider : global::SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultBandSeriesInfoProvider
    {

        /// <summary>
        /// new hides the base class's cached handle, so this type finds and caches its own Java
        /// class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/hitTest/SplineBandSeriesInfoProvider", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (SplineBandSeriesInfoProvider); }
        }

        protected SplineBandSeriesInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached ID of the Java no-argument constructor, resolved on first use.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SplineBandSeriesInfoProvider']/constructor[@name='SplineBandSeriesInfoProvider' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public SplineBandSeriesInfoProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns when the Java side already created this peer, so no second Java object is
            // made.
            if (Handle != IntPtr.Zero)
                return;

            // Managed subclasses create the Java object from their own type. Only an exact
            // SplineBandSeriesInfoProvider uses the cached constructor ID below.
            if (GetType () != typeof (SplineBandSeriesInfoProvider)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor after SetHandle has linked the managed peer.
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

    }
}
