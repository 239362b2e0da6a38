/*
 * Exposes a Java spline XY series info provider to .NET as a subclass of
 * DefaultXySeriesInfoProvider. It adds only the JNI plumbing: a cached Java class reference and a
 * parameterless constructor that creates the matching Java object. All behaviour is inherited.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SplineXySeriesInfoProvider']"
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/SplineXySeriesInfoProvider", DoNotGenerateAcw=true)]
	public class SplineXySeriesInfoProvider : global::SciChart.Charting.Visuals.RenderableSeries.HitTest.DefaultXySeriesInfoProvider {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Looks up the Java class once. FindClass stores the reference in java_class_handle and
		/// returns that cached value on later calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/hitTest/SplineXySeriesInfoProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineXySeriesInfoProvider); }
		}

		protected SplineXySeriesInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SplineXySeriesInfoProvider']/constructor[@name='SplineXySeriesInfoProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SplineXySeriesInfoProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the Java side created this object first and .NET is
			// only wrapping it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A .NET subclass needs its own Java peer class, so the instance is created from
			// GetType() instead of from this Java class.
			if (GetType () != typeof (SplineXySeriesInfoProvider)) {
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
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
