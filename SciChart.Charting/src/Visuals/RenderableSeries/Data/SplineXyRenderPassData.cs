/*
 * Managed peer for the Java class SplineXyRenderPassData, which extends XyRenderPassData with a
 * Bezier control point provider and four coordinate buffers, xaCoords, xbCoords, yaCoords and
 * ybCoords, each a FloatValues. Every property reads or writes its Java field through JNI on each
 * access and keeps no managed copy, so the Java object is the only store of these values. Field
 * IDs are looked up by name and signature on first use and cached in static fields. Construction
 * binds a new Java object made from an IBezierControlPointsProvider, or wraps an existing
 * reference; SplineLineRenderPassData derives from this class.
 */
using System;
using Android.Runtime;
using SciChart.Core.Model;
using SciChart.Charting;
using SciChart.Charting.Utility;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData", DoNotGenerateAcw=true)]
	public class SplineXyRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.XyRenderPassData {

		/// <summary>
		/// Cached field ID for bezierControlPointsProvider; zero until the getter or setter first
		/// runs.
		/// </summary>
		static IntPtr bezierControlPointsProvider_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']/field[@name='bezierControlPointsProvider']"
		[Register ("bezierControlPointsProvider")]
		protected global::SciChart.Charting.Utility.IBezierControlPointsProvider BezierControlPointsProvider {
			get {
				if (bezierControlPointsProvider_jfieldId == IntPtr.Zero)
					bezierControlPointsProvider_jfieldId = JNIEnv.GetFieldID (class_ref, "bezierControlPointsProvider", "Lcom/scichart/charting/utility/IBezierControlPointsProvider;");
				// GetObjectField returns a local reference, which GetObject takes over with
				// TransferLocalRef while wrapping it as IBezierControlPointsProvider.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IBezierControlPointsProvider> (JNIEnv.GetObjectField (Handle, bezierControlPointsProvider_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bezierControlPointsProvider_jfieldId == IntPtr.Zero)
					bezierControlPointsProvider_jfieldId = JNIEnv.GetFieldID (class_ref, "bezierControlPointsProvider", "Lcom/scichart/charting/utility/IBezierControlPointsProvider;");
				// The managed value is turned into a local JNI reference so SetField can store it
				// in the Java object.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, bezierControlPointsProvider_jfieldId, local_value);
				} finally {
					// The local reference is deleted in finally, so it is freed even when SetField
					// throws; the Java field keeps its own reference to the object.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for xaCoords, looked up with the FloatValues class signature.
		/// </summary>
		static IntPtr xaCoords_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']/field[@name='xaCoords']"
		[Register ("xaCoords")]
		public global::SciChart.Core.Model.FloatValues XaCoords {
			get {
				if (xaCoords_jfieldId == IntPtr.Zero)
					xaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xaCoords", "Lcom/scichart/core/model/FloatValues;");
				// The local reference from GetObjectField passes to the wrapper with
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, xaCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xaCoords_jfieldId == IntPtr.Zero)
					xaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xaCoords", "Lcom/scichart/core/model/FloatValues;");
				// Same setter pattern as the provider: convert to a local reference, store it,
				// then delete the local reference in finally.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xaCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for xbCoords; same lazy lookup and access pattern as xaCoords.
		/// </summary>
		static IntPtr xbCoords_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']/field[@name='xbCoords']"
		[Register ("xbCoords")]
		public global::SciChart.Core.Model.FloatValues XbCoords {
			get {
				if (xbCoords_jfieldId == IntPtr.Zero)
					xbCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "xbCoords", "Lcom/scichart/core/model/FloatValues;");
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

		/// <summary>
		/// Cached field ID for yaCoords, resolved on first access from either accessor.
		/// </summary>
		static IntPtr yaCoords_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']/field[@name='yaCoords']"
		[Register ("yaCoords")]
		public global::SciChart.Core.Model.FloatValues YaCoords {
			get {
				if (yaCoords_jfieldId == IntPtr.Zero)
					yaCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "yaCoords", "Lcom/scichart/core/model/FloatValues;");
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

		/// <summary>
		/// Cached field ID for ybCoords, resolved on first access from either accessor.
		/// </summary>
		static IntPtr ybCoords_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']/field[@name='ybCoords']"
		[Register ("ybCoords")]
		public global::SciChart.Core.Model.FloatValues YbCoords {
			get {
				if (ybCoords_jfieldId == IntPtr.Zero)
					ybCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "ybCoords", "Lcom/scichart/core/model/FloatValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, ybCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ybCoords_jfieldId == IntPtr.Zero)
					ybCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "ybCoords", "Lcom/scichart/core/model/FloatValues;");
				// Setting any of the coordinate buffers replaces the Java field's reference; a
				// wrapper obtained earlier still points at the old FloatValues object.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ybCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		new internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides XyRenderPassData's class_ref so the five field IDs and the constructor ID are
		/// looked up on SplineXyRenderPassData, the class that declares them; the found class is
		/// kept in java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/SplineXyRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Both Threshold overrides name this class, so base-class lookups made for this type
		/// target SplineXyRenderPassData.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineXyRenderPassData); }
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer argument decides whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected SplineXyRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='SplineXyRenderPassData']/constructor[@name='SplineXyRenderPassData' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.utility.IBezierControlPointsProvider']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", "")]
		public unsafe SplineXyRenderPassData (global::SciChart.Charting.Utility.IBezierControlPointsProvider bezierControlPointsProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means a Java object is bound, so a second one must not be
			// made.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bezierControlPointsProvider);
			// For a managed subclass the Java object is created from the runtime type and the
			// signature string, because this class's constructor ID would build the wrong Java
			// type.
			if (GetType () != typeof (SplineXyRenderPassData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V", __args);
				return;
			}

			// The constructor ID is found by "<init>" and the provider signature once and reused
			// after.
			if (id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/IBezierControlPointsProvider;)V");
			// SetHandle takes over the local reference from StartCreateInstance;
			// FinishCreateInstance then runs the Java constructor with the provider on that
			// handle.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_IBezierControlPointsProvider_, __args);
		}

	}
}
