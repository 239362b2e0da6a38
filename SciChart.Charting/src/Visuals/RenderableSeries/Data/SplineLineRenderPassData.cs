/*
 * Managed peer for the Java class SplineLineRenderPassData, a direct subclass of
 * SplineXyRenderPassData that adds no fields or methods in this binding. Its public constructor
 * passes an IBezierControlPointsProvider to the Java constructor and binds the new object's handle
 * to this instance. Its protected constructor wraps an existing Java reference.
 * SplineMountainRenderPassData builds on this class.
 */
using System;
using Android.Runtime;
using SciChart.Charting;
using SciChart.Charting.Utility;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineLineRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/SplineLineRenderPassData", DoNotGenerateAcw=true)]
	public class SplineLineRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.SplineXyRenderPassData {
		new internal static IntPtr java_class_handle;
		/// <summary>
		/// The new class_ref hides the parent's, so the constructor below resolves its ID against
		/// SplineLineRenderPassData; the found class is stored in java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/SplineLineRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this class so that base-class member lookups made
		/// for this type use it and not the parent.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineLineRenderPassData); }
		}

		protected SplineLineRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineLineRenderPassData']/constructor[@name='SplineLineRenderPassData' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.utility.IBezierControlPointsProvider']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", "")]
		public unsafe SplineLineRenderPassData (global::SciChart.Charting.Utility.IBezierControlPointsProvider bezierControlPointsProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero Handle: a Java object is already attached, so creating another would orphan
			// it; return at once.
			if (Handle != IntPtr.Zero)
				return;

			// The provider is packed as the only JValue argument, matching the one-parameter
			// constructor signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bezierControlPointsProvider);
			// For a managed subclass the Java object is created from the runtime type and
			// signature string, since this class's constructor ID would build the wrong Java type.
			if (GetType () != typeof (SplineLineRenderPassData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args);
				return;
			}

			// The constructor ID is looked up by "<init>" and the signature only once and then
			// reused.
			if (id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V");
			// The new object's local reference is handed to SetHandle before FinishCreateInstance
			// calls the Java constructor on it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args);
		}

	}
}
