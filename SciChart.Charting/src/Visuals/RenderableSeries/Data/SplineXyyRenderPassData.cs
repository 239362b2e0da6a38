/*
 * Exposes the fields of a Java SplineXyyRenderPassData object to managed code. It extends
 * XyyRenderPassData with one IBezierControlPointsProvider field and eight FloatValues coordinate
 * fields. Every property reads or writes the Java field through JNI on each access, so no field
 * value is held on the managed side; only the JNI field IDs are cached, in static fields filled on
 * first use. All field lookups go through class_ref, which resolves and caches the Java class
 * handle. The public constructor creates the Java object and passes the provider to its Java
 * constructor, while the protected one wraps an existing Java reference.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/SplineXyyRenderPassData", DoNotGenerateAcw=true)]
	public class SplineXyyRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.XyyRenderPassData {

		/// <summary>
		/// Cached JNI field ID for bezierControlPointsProvider; it stays IntPtr.Zero until the
		/// getter or setter first runs, and both then reuse it. A field ID stays valid while its
		/// class is loaded, so one lookup serves every instance.
		/// </summary>
		static IntPtr bezierControlPointsProvider_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='bezierControlPointsProvider']"
		[global::Android.Runtime.Register ("bezierControlPointsProvider")]
		protected global::SciChart.Charting.Utility.IBezierControlPointsProvider BezierControlPointsProvider {
			get {
				// The signature string must match the Java field's declared type exactly, or the
				// GetFieldID lookup fails.
				if (bezierControlPointsProvider_jfieldId == IntPtr.Zero)
					bezierControlPointsProvider_jfieldId = JNIEnv.GetFieldID (class_ref, "bezierControlPointsProvider", "Lcom/scichart/charting/utility/IBezierControlPointsProvider;");
				// GetObjectField returns a new local reference, and TransferLocalRef hands
				// ownership of it to GetObject, so it is not deleted here. Each read fetches the
				// object currently stored in the Java field, so a value assigned from Java shows
				// up on the next read.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IBezierControlPointsProvider> (JNIEnv.GetObjectField (Handle, bezierControlPointsProvider_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bezierControlPointsProvider_jfieldId == IntPtr.Zero)
					bezierControlPointsProvider_jfieldId = JNIEnv.GetFieldID (class_ref, "bezierControlPointsProvider", "Lcom/scichart/charting/utility/IBezierControlPointsProvider;");
				// The value becomes a temporary local JNI reference that exists only for the
				// duration of the SetField call.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, bezierControlPointsProvider_jfieldId, local_value);
				} finally {
					// The local reference is deleted in finally so it is released even if SetField
					// throws; the Java field holds its own reference, so the stored object is
					// unaffected.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// The eight coordinate properties below follow the same pattern as
		/// BezierControlPointsProvider, each with its own cached field ID and the FloatValues type
		/// signature.
		/// </summary>
		static IntPtr xa1Coords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='xa1Coords']"
		[global::Android.Runtime.Register ("xa1Coords")]
		public global::SciChart.Core.Model.FloatValues Xa1Coords {
			get {
				if (xa1Coords_jfieldId == IntPtr.Zero)
					xa1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "xa1Coords", "Lcom/scichart/core/model/FloatValues;");
				// No float data is copied here; the returned FloatValues wraps the Java object
				// that the field holds at this moment.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, xa1Coords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xa1Coords_jfieldId == IntPtr.Zero)
					xa1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "xa1Coords", "Lcom/scichart/core/model/FloatValues;");
				// Assigning makes the Java field refer to a different object; it does not copy
				// values into the FloatValues that was there before.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xa1Coords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr xaCoords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='xaCoords']"
		[global::Android.Runtime.Register ("xaCoords")]
		public global::SciChart.Core.Model.FloatValues XaCoords {
			get {
				if (xaCoords_jfieldId == IntPtr.Zero)
					xaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xaCoords", "Lcom/scichart/core/model/FloatValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, xaCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xaCoords_jfieldId == IntPtr.Zero)
					xaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xaCoords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xaCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr xb1Coords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='xb1Coords']"
		[global::Android.Runtime.Register ("xb1Coords")]
		public global::SciChart.Core.Model.FloatValues Xb1Coords {
			get {
				if (xb1Coords_jfieldId == IntPtr.Zero)
					xb1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "xb1Coords", "Lcom/scichart/core/model/FloatValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, xb1Coords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xb1Coords_jfieldId == IntPtr.Zero)
					xb1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "xb1Coords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xb1Coords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// The static ID is shared by all instances, because field IDs belong to the class and not
		/// to an object.
		/// </summary>
		static IntPtr xbCoords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='xbCoords']"
		[global::Android.Runtime.Register ("xbCoords")]
		public global::SciChart.Core.Model.FloatValues XbCoords {
			get {
				if (xbCoords_jfieldId == IntPtr.Zero)
					xbCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xbCoords", "Lcom/scichart/core/model/FloatValues;");
				// Two reads in a row can return different objects if Java code reassigns xbCoords
				// between them.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, xbCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xbCoords_jfieldId == IntPtr.Zero)
					xbCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xbCoords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xbCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr ya1Coords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='ya1Coords']"
		[global::Android.Runtime.Register ("ya1Coords")]
		public global::SciChart.Core.Model.FloatValues Ya1Coords {
			get {
				if (ya1Coords_jfieldId == IntPtr.Zero)
					ya1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "ya1Coords", "Lcom/scichart/core/model/FloatValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, ya1Coords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ya1Coords_jfieldId == IntPtr.Zero)
					ya1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "ya1Coords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ya1Coords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr yaCoords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='yaCoords']"
		[global::Android.Runtime.Register ("yaCoords")]
		public global::SciChart.Core.Model.FloatValues YaCoords {
			get {
				if (yaCoords_jfieldId == IntPtr.Zero)
					yaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "yaCoords", "Lcom/scichart/core/model/FloatValues;");
				// Ownership of the local reference passes to the wrapper, as in the other getters,
				// so nothing is freed here.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, yaCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (yaCoords_jfieldId == IntPtr.Zero)
					yaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "yaCoords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, yaCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr yb1Coords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='yb1Coords']"
		[global::Android.Runtime.Register ("yb1Coords")]
		public global::SciChart.Core.Model.FloatValues Yb1Coords {
			get {
				if (yb1Coords_jfieldId == IntPtr.Zero)
					yb1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "yb1Coords", "Lcom/scichart/core/model/FloatValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, yb1Coords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (yb1Coords_jfieldId == IntPtr.Zero)
					yb1Coords_jfieldId = JNIEnv.GetFieldID (class_ref, "yb1Coords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The local reference is released in the finally block just below, on both
					// success and failure.
					JNIEnv.SetField (Handle, yb1Coords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr ybCoords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/field[@name='ybCoords']"
		[global::Android.Runtime.Register ("ybCoords")]
		public global::SciChart.Core.Model.FloatValues YbCoords {
			get {
				if (ybCoords_jfieldId == IntPtr.Zero)
					ybCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "ybCoords", "Lcom/scichart/core/model/FloatValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, ybCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ybCoords_jfieldId == IntPtr.Zero)
					ybCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "ybCoords", "Lcom/scichart/core/model/FloatValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ybCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Java class handle, filled in by JNIEnv.FindClass the first time class_ref is read; it is
		/// passed by ref so the class lookup happens only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/SplineXyyRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// stands for. Other code compares GetType() with ThresholdType to tell this exact type
		/// apart from managed subclasses, as UpdateXValuesPositions does in
		/// StackedColumnRenderPassData.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineXyyRenderPassData); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected SplineXyyRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the Java constructor that takes an IBezierControlPointsProvider.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyyRenderPassData']/constructor[@name='SplineXyyRenderPassData' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.utility.IBezierControlPointsProvider']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", "")]
		public unsafe SplineXyyRenderPassData (global::SciChart.Charting.Utility.IBezierControlPointsProvider bezierControlPointsProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Argument array allocated on the stack, holding the provider as the constructor's
			// only argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bezierControlPointsProvider);
			// For a managed subclass, the Java instance is created from the subclass's own
			// registered Java type, found through GetType(), rather than from
			// SplineXyyRenderPassData. The signature string selects the matching Java constructor.
			if (GetType () != typeof (SplineXyyRenderPassData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation has two steps: SetHandle binds the handle first, then
				// FinishCreateInstance runs the Java constructor. Because of that order, calls
				// made during construction can already find this managed object.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args);
				return;
			}

			// Exact type: the constructor's method ID is looked up once and reused for every later
			// instance.
			if (id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args);
		}

	}
}
