/*
 * Managed peer for the Java class SplineBandRenderPassData, which extends SplineXyyRenderPassData
 * and adds no members here beyond class lookup and construction. Creating it from C# with an
 * IBezierControlPointsProvider builds the Java object through JNI and binds its handle to this
 * wrapper. The protected handle constructor instead wraps a Java object that already exists,
 * taking the ownership given by its transfer argument.
 */
using System;
using Android.Runtime;
using SciChart.Charting;
using SciChart.Charting.Utility;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineBandRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/SplineBandRenderPassData", DoNotGenerateAcw=true)]
	public class SplineBandRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.SplineXyyRenderPassData {
		new internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class_ref so the constructor ID below is looked up against this Java
		/// class; java_class_handle is passed by ref so the found class is kept there.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/SplineBandRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Both Threshold overrides report this class, so base-class lookups for this type resolve
		/// against SplineBandRenderPassData rather than the parent.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineBandRenderPassData); }
		}

		protected SplineBandRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineBandRenderPassData']/constructor[@name='SplineBandRenderPassData' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.utility.IBezierControlPointsProvider']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", "")]
		public unsafe SplineBandRenderPassData (global::SciChart.Charting.Utility.IBezierControlPointsProvider bezierControlPointsProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and is bound, so the
			// constructor must not create a second one.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bezierControlPointsProvider);
			// A managed subclass needs its own Java type, so creation goes through GetType() and
			// the signature string instead of this class's cached constructor ID.
			if (GetType () != typeof (SplineBandRenderPassData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args);
				return;
			}

			// The constructor ID is cached on first use, like the other IDs.
			if (id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V");
			// SetHandle takes over the local reference from StartCreateInstance with
			// TransferLocalRef, and FinishCreateInstance then runs the Java constructor with the
			// provider on that handle.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args);
		}
	}
}
