/*
 * Managed peer for the Java class SplineMountainRenderPassData, which extends
 * SplineLineRenderPassData with one float field, zeroLineCoord. ZeroLineCoord reads and writes
 * that Java field directly through JNI, so no copy is kept on the managed side and each get sees
 * the current Java value. Construction follows the same pattern as the parent: the public
 * constructor creates and binds a Java object from an IBezierControlPointsProvider, and the
 * protected one wraps an existing reference.
 */
using System;
using Android.Runtime;
using SciChart.Charting;
using SciChart.Charting.Utility;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineMountainRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/SplineMountainRenderPassData", DoNotGenerateAcw=true)]
	public class SplineMountainRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.SplineLineRenderPassData {

		/// <summary>
		/// Cached JNI field ID for zeroLineCoord, shared by the getter and setter; IntPtr.Zero
		/// until first access.
		/// </summary>
		static IntPtr zeroLineCoord_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineMountainRenderPassData']/field[@name='zeroLineCoord']"
		[Register ("zeroLineCoord")]
		public float ZeroLineCoord {
			get {
				// The field is looked up by name and the float signature "F" the first time either
				// accessor runs.
				if (zeroLineCoord_jfieldId == IntPtr.Zero)
					zeroLineCoord_jfieldId = JNIEnv.GetFieldID (class_ref, "zeroLineCoord", "F");
				// Reads the float straight from the Java object, so a value changed on the Java
				// side shows up on the next get.
				return JNIEnv.GetFloatField (Handle, zeroLineCoord_jfieldId);
			}
			set {
				if (zeroLineCoord_jfieldId == IntPtr.Zero)
					zeroLineCoord_jfieldId = JNIEnv.GetFieldID (class_ref, "zeroLineCoord", "F");
				// Writes the float back into the Java field at once; nothing is stored in managed
				// memory.
				JNIEnv.SetField (Handle, zeroLineCoord_jfieldId, value);
			}
		}

		new internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the parent's class_ref so that the zeroLineCoord field ID and the constructor ID
		/// are resolved against this Java class, which declares them.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/SplineMountainRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Both Threshold overrides point base-class lookups for this type at
		/// SplineMountainRenderPassData.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineMountainRenderPassData); }
		}

		protected SplineMountainRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineMountainRenderPassData']/constructor[@name='SplineMountainRenderPassData' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.utility.IBezierControlPointsProvider']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", "")]
		public unsafe SplineMountainRenderPassData (global::SciChart.Charting.Utility.IBezierControlPointsProvider bezierControlPointsProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound to this wrapper, to avoid creating
			// a second one.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bezierControlPointsProvider);
			// A managed subclass gets its Java object built from GetType() and the signature
			// string, not from this class's constructor ID.
			if (GetType () != typeof (SplineMountainRenderPassData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args);
				return;
			}

			// Constructor ID cached on first use.
			if (id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V");
			// SetHandle takes over the local reference from StartCreateInstance;
			// FinishCreateInstance then runs the Java constructor with the provider.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args);
		}

	}
}
