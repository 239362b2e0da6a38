/*
 * Binds the Java class DefaultBezierControlPointsProvider as a C# type implementing
 * IBezierControlPointsProvider, with two virtual operations, AdjustXPointRange and
 * GetBezierCurveControlPoints. Calls run in two directions. C# callers go through the public
 * methods, which cache a method ID, pack the arguments into a JValue array and invoke Java on this
 * object's handle. When a managed subclass overrides a method, Java reaches it through the
 * delegate returned by the Get…Handler method named in the Register attribute. The matching n_
 * method then turns the raw JNI handles back into managed objects and calls the virtual method.
 * Shared state is limited to static caches of the class handle, method IDs and callback delegates.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace SciChart.Charting.Utility {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DefaultBezierControlPointsProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/DefaultBezierControlPointsProvider", DoNotGenerateAcw=true)]
	public partial class DefaultBezierControlPointsProvider : global::Java.Lang.Object, global::SciChart.Charting.Utility.IBezierControlPointsProvider {
		/// <summary>
		/// Cached reference to the Java class, set by the first read of class_ref; it hides the
		/// base-class field of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// The lookup runs once, and later reads return the handle stored in java_class_handle.
		/// ThresholdClass and both method-ID lookups depend on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/utility/DefaultBezierControlPointsProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// Serves below as the class for nonvirtual calls, so base-method calls from a managed
		/// subclass reach this Java class's implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in both instance methods: equal means this object is exactly
		/// this wrapper, anything else means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultBezierControlPointsProvider); }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one; transfer decides whether this
		/// wrapper owns the reference.
		/// </summary>
		protected DefaultBezierControlPointsProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Default constructor ID, cached on the first direct construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DefaultBezierControlPointsProvider']/constructor[@name='DefaultBezierControlPointsProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public DefaultBezierControlPointsProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already bound, so it is not given a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own Java type through the ()V signature.
				// The cached ID of this class would build the wrong Java class.
				if (GetType () != typeof (DefaultBezierControlPointsProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference is handed to this object with TransferLocalRef, and
				// FinishCreateInstance then runs the Java constructor on the stored handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for Java-to-managed calls of adjustXPointRange. The handler below
		/// creates it once, and the static field then keeps it reachable and reused.
		/// </summary>
		static Delegate cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third argument of the Register attribute on AdjustXPointRange; that is
		/// how the runtime finds it when it registers a managed override with Java.
		/// </summary>
		static Delegate GetAdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler ()
		{
			// The Action type lists the JNI environment, the Java receiver, then the three object
			// arguments, all as IntPtr handles, matching the n_ method's parameters.
			if (cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == null)
				cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_);
			return cb_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		}

		/// <summary>
		/// Entry point from Java: every parameter is a JNI handle, the first two being the
		/// environment and the receiver.
		/// </summary>
		static void n_AdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xPointRange, IntPtr native_dataSeries, IntPtr native_xCoordinateCalculator)
		{
			// Finds or creates the managed peer of the Java receiver. DoNotTransfer leaves each
			// reference with the Java caller, since JNI arguments are not the callee's to free.
			global::SciChart.Charting.Utility.DefaultBezierControlPointsProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.DefaultBezierControlPointsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IndexRange xPointRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IndexRange> (native_xPointRange, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.IDataSeries> (native_dataSeries, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_xCoordinateCalculator, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so an override in a managed subclass runs here with the wrapped
			// arguments.
			__this.AdjustXPointRange (xPointRange, dataSeries, xCoordinateCalculator);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the exact-type path only; the nonvirtual branch below looks up its ID on
		/// every call.
		/// </summary>
		static IntPtr id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DefaultBezierControlPointsProvider']/method[@name='adjustXPointRange' and count(parameter)=3 and parameter[1][@type='com.scichart.data.model.IndexRange'] and parameter[2][@type='com.scichart.charting.model.dataSeries.IDataSeries'] and parameter[3][@type='com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator']]"
		[global::Android.Runtime.Register ("adjustXPointRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V", "GetAdjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
		public virtual unsafe void AdjustXPointRange (global::SciChart.Data.Model.IndexRange xPointRange, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator)
		{
			// Bound with the full descriptor: it returns void and takes IndexRange, IDataSeries
			// and ICoordinateCalculator in that order.
			if (id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == IntPtr.Zero)
				id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNIEnv.GetMethodID (class_ref, "adjustXPointRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V");
			try {
				// Three slots filled in descriptor order, each wrapper contributing its Java
				// handle.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (xPointRange);
				__args [1] = new JValue (dataSeries);
				__args [2] = new JValue (xCoordinateCalculator);
				// For the exact type this is a plain virtual Java call. For a managed subclass the
				// call is nonvirtual and fixed to ThresholdClass. That way base.AdjustXPointRange
				// inside an override reaches the Java implementation instead of dispatching back
				// through the subclass's Java peer to the override again, which would recurse
				// without end.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_adjustXPointRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "adjustXPointRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getBezierCurveControlPoints, created once and cached like the
		/// adjustXPointRange one.
		/// </summary>
		static Delegate cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetBezierCurveControlPoints; its Action signature
		/// carries eight IntPtr handles followed by the int count.
		/// </summary>
		static Delegate GetGetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_IHandler ()
		{
			if (cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I == null)
				cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I);
			return cb_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I;
		}

		/// <summary>
		/// count arrives as a plain int, while the six FloatValues arguments arrive as handles and
		/// are wrapped one by one below.
		/// </summary>
		static void n_GetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I (IntPtr jnienv, IntPtr native__this, IntPtr native_xCoords, IntPtr native_yCoords, IntPtr native_xaCoords, IntPtr native_yaCoords, IntPtr native_xbCoords, IntPtr native_ybCoords, int count)
		{
			global::SciChart.Charting.Utility.DefaultBezierControlPointsProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.DefaultBezierControlPointsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each FloatValues handle is wrapped without taking ownership; xaCoords, yaCoords,
			// xbCoords and ybCoords keep the positions in which they arrived.
			global::SciChart.Core.Model.FloatValues xCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_xCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues yCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_yCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues xaCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_xaCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues yaCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_yaCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues xbCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_xbCoords, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues ybCoords = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_ybCoords, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method, so a managed override receives the same six
			// wrappers and count.
			__this.GetBezierCurveControlPoints (xCoords, yCoords, xaCoords, yaCoords, xbCoords, ybCoords, count);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached on the first GetBezierCurveControlPoints call made on this exact type.
		/// </summary>
		static IntPtr id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DefaultBezierControlPointsProvider']/method[@name='getBezierCurveControlPoints' and count(parameter)=7 and parameter[1][@type='com.scichart.core.model.FloatValues'] and parameter[2][@type='com.scichart.core.model.FloatValues'] and parameter[3][@type='com.scichart.core.model.FloatValues'] and parameter[4][@type='com.scichart.core.model.FloatValues'] and parameter[5][@type='com.scichart.core.model.FloatValues'] and parameter[6][@type='com.scichart.core.model.FloatValues'] and parameter[7][@type='int']]"
		[global::Android.Runtime.Register ("getBezierCurveControlPoints", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;I)V", "GetGetBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_IHandler")]
		public virtual unsafe void GetBezierCurveControlPoints (global::SciChart.Core.Model.FloatValues xCoords, global::SciChart.Core.Model.FloatValues yCoords, global::SciChart.Core.Model.FloatValues xaCoords, global::SciChart.Core.Model.FloatValues yaCoords, global::SciChart.Core.Model.FloatValues xbCoords, global::SciChart.Core.Model.FloatValues ybCoords, int count)
		{
			if (id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I == IntPtr.Zero)
				id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I = JNIEnv.GetMethodID (class_ref, "getBezierCurveControlPoints", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;I)V");
			try {
				// Seven slots: the six FloatValues wrappers in parameter order, then count.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (xCoords);
				__args [1] = new JValue (yCoords);
				__args [2] = new JValue (xaCoords);
				__args [3] = new JValue (yaCoords);
				__args [4] = new JValue (xbCoords);
				__args [5] = new JValue (ybCoords);
				// count is passed as a JNI int and is not checked against the sizes of the
				// FloatValues here.
				__args [6] = new JValue (count);
				// Same split as in AdjustXPointRange: a virtual call for the exact type, and for
				// subclasses a nonvirtual call against ThresholdClass, with that method ID fetched
				// each time instead of cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getBezierCurveControlPoints_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBezierCurveControlPoints", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;I)V"), __args);
			} finally {
			}
		}

	}
}
