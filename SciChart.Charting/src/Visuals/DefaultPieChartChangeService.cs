/*
 * Exposes the Java DefaultPieChartChangeService class to managed code as four integer constants
 * under their Java field names plus a no-argument constructor. The constructor either adopts an
 * existing Java peer or creates one. It builds the peer from the subclass's registered type when
 * the managed type is derived, and otherwise from a constructor ID cached on first use.
 */
using System;
using Android.Runtime;
using SciChart.Charting.Visuals.Axes.ChangeListener;

namespace SciChart.Charting.Visuals
{
    [Register("com/scichart/charting/visuals/DefaultPieChartChangeService", DoNotGenerateAcw = true)]
    public class DefaultPieChartChangeService : ChartChangeServiceBase
    {
        /// <summary>
        /// Register ties each constant to its Java static field. The values 0 to 3 are all
        /// distinct, and editing one here does not change the Java field it mirrors.
        /// </summary>
        [Register("PIE_SEGMENTS")] public const int PieSegments = 2;
        [Register("RENDERABLE_SERIES")] public const int RenderableSeries = 0;
        [Register("SELECTED_PIE_SEGMENTS")] public const int SelectedPieSegments = 3;
        [Register("SELECTED_RENDERABLE_SERIES")] public const int SelectedRenderableSeries = 1;

        internal static IntPtr java_class_handle;
        static IntPtr id_ctor;

        internal static IntPtr class_ref => JNIEnv.FindClass("com/scichart/charting/visuals/DefaultPieChartChangeService", ref java_class_handle);

        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => typeof(DefaultPieChartChangeService);

        protected DefaultPieChartChangeService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public DefaultPieChartChangeService() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already attached.
            if (Handle != IntPtr.Zero) return;
            // Derived managed types get a Java instance of their own registered type, so their
            // overrides are reachable from Java.
            if (GetType() != typeof(DefaultPieChartChangeService))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }
            // The base constructor ID is resolved once and reused by later instances.
            if (id_ctor == IntPtr.Zero) id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }
    }
}
