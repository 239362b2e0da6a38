/*
 * Lets managed code use a Java object that implements the Bezier control-points provider interface
 * through the managed interface, and lets Java call back into managed implementations of it. Calls
 * from managed code go through AdjustXPointRange and GetBezierCurveControlPoints. These marshal
 * their arguments into JNI values and invoke the Java method on the wrapped handle. Calls from
 * Java arrive at the static n_ methods, which turn the raw JNI references back into managed
 * wrappers and forward the call to the managed implementation. The constructor validates the
 * handle and keeps the object's runtime class as a global reference, which the method lookups use
 * and Dispose releases.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace SciChart.Charting.Utility
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.utility']/interface[@name='IBezierControlPointsProvider']"
	[Register ("com/scichart/charting/utility/IBezierControlPointsProvider", DoNotGenerateAcw=true)]
	internal class IBezierControlPointsProviderInvoker : global::Java.Lang.Object, global::SciChart.Charting.Utility.IBezierControlPointsProvider {

		/// <summary>
		/// Global reference to the wrapped object's own Java class, not to the interface; method
		/// IDs are resolved against it, and it is kept per instance because different implementing
		/// classes can be wrapped.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reports the wrapped object's runtime class as the threshold class, so unlike in the
		/// concrete wrappers it can differ from one instance to the next.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBezierControlPointsProviderInvoker); }
		}

		/// <summary>
		/// Returns the existing managed wrapper for the handle, or creates one, typed as the
		/// interface; transfer states whether the caller's reference is handed over.
		/// </summary>
		public static new global::SciChart.Charting.Utility.IBezierControlPointsProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IBezierControlPointsProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle whose object does not implement the
		/// Java interface is rejected with InvalidCastException before any wrapper state is set up;
		/// the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.utility.IBezierControlPointsProvider"));
			return handle;
		}

		/// <summary>
		/// Releases the per-instance global class reference before base disposal; zeroing it
		/// afterwards makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBezierControlPointsProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame, so it is promoted to a global reference and the local one is freed right
			// away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the delegate given to the Java-to-managed bridge for adjustXPointRange; it is
		/// built once, on the first request.
		/// </summary>
		static Delegate cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps the static n_ callback with JNINativeWrapper.CreateDelegate, which adds the
		/// runtime's exception marshalling around it; later requests reuse the cached delegate.
		/// </summary>
		static Delegate GetAdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler ()
		{
			if (cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == null)
				cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_);
			return cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		}

		/// <summary>
		/// Entry point when Java calls adjustXPointRange on a managed implementation: each raw
		/// reference is mapped to its managed wrapper with DoNotTransfer, because the references
		/// stay owned by the Java caller, and then the call is forwarded.
		/// </summary>
		static void n_AdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xPointRange, IntPtr native_dataSeries, IntPtr native_xCoordinateCalculator)
		{
			global::SciChart.Charting.Utility.IBezierControlPointsProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IBezierControlPointsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IndexRange xPointRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IndexRange> (native_xPointRange, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.IDataSeries> (native_dataSeries, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_xCoordinateCalculator, JniHandleOwnership.DoNotTransfer);
			__this.AdjustXPointRange (xPointRange, dataSeries, xCoordinateCalculator);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field, not a static one, because the ID is resolved against this instance's
		/// class_ref, and method IDs can differ between implementing classes.
		/// </summary>
		IntPtr id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		public unsafe void AdjustXPointRange (global::SciChart.Data.Model.IndexRange xPointRange, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator)
		{
			// The JNI signature lists the three parameter types in order, followed by V for a void
			// result.
			if (id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == IntPtr.Zero)
				id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNIEnv.GetMethodID (class_ref, "adjustXPointRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V");
			// The order of this buffer must match the signature: index range at 0, data series at
			// 1, coordinate calculator at 2.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (xPointRange);
			__args [1] = new JValue (dataSeries);
			__args [2] = new JValue (xCoordinateCalculator);
			// A void call, so no result is read back here.
			JNIEnv.CallVoidMethod (Handle, id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_, __args);
		}

		/// <summary>
		/// Cached delegate for the getBezierCurveControlPoints callback, shaped as an Action over
		/// the JNI environment, the target, six object references and an int count.
		/// </summary>
		static Delegate cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request with the same exception-marshalling
		/// wrapper and returns the cached one after that.
		/// </summary>
		static Delegate GetGetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_IHandler ()
		{
			if (cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I == null)
				cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I);
			return cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I;
		}

		/// <summary>
		/// Java-to-managed entry for getBezierCurveControlPoints: the six FloatValues references
		/// are wrapped without taking ownership, while count arrives as a plain int and is passed
		/// through unchanged.
		/// </summary>
		static void n_GetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I (IntPtr jnienv, IntPtr native__this, IntPtr native_xCoords, IntPtr native_yCoords, IntPtr native_xaCoords, IntPtr native_yaCoords, IntPtr native_xbCoords, IntPtr native_ybCoords, int count)
		{
			global::SciChart.Charting.Utility.IBezierControlPointsProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IBezierControlPointsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues xCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_xCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues yCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_yCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues xaCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_xaCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues yaCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_yaCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues xbCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_xbCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues ybCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_ybCoords, JniHandleOwnership.DoNotTransfer);
			__this.GetBezierCurveControlPoints (xCoords, yCoords, xaCoords, yaCoords, xbCoords, ybCoords, count);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance for the same reason as the adjustXPointRange ID, since it is looked up
		/// on this object's class_ref.
		/// </summary>
		IntPtr id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I;
		public unsafe void GetBezierCurveControlPoints (global::SciChart.Core.Model.FloatValues xCoords, global::SciChart.Core.Model.FloatValues yCoords, global::SciChart.Core.Model.FloatValues xaCoords, global::SciChart.Core.Model.FloatValues yaCoords, global::SciChart.Core.Model.FloatValues xbCoords, global::SciChart.Core.Model.FloatValues ybCoords, int count)
		{
			if (id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I == IntPtr.Zero)
				id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I = JNIEnv.GetMethodID (class_ref, "getBezierCurveControlPoints", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;I)V");
			// Seven slots: the six buffers in parameter order, with count at index 6; reordering
			// them would hand values to the wrong Java parameters.
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (xCoords);
			__args [1] = new JValue (yCoords);
			__args [2] = new JValue (xaCoords);
			__args [3] = new JValue (yaCoords);
			__args [4] = new JValue (xbCoords);
			__args [5] = new JValue (ybCoords);
			__args [6] = new JValue (count);
			JNIEnv.CallVoidMethod (Handle, id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I, __args);
		}

		/// <summary>
		/// Global reference to the interface class itself, resolved when the type initializes;
		/// Validate tests handles against it, whereas class_ref holds each wrapped object's
		/// concrete class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/utility/IBezierControlPointsProvider");
	}
}
