/*
 * Wraps a Java numeric tick provider so C# can build one, either plain or with a
 * NumericDeltaCalculator, and run or override its updateTicks step. The constructors create the
 * Java object and keep its handle. Java-side calls of updateTicks come back through a cached
 * delegate into the managed virtual method. Managed calls of UpdateTicks go out to Java, and the
 * dispatch choice depends on whether the object is exactly this type or a C# subclass of it.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/NumericTickProvider", DoNotGenerateAcw=true)]
	public partial class NumericTickProvider : global::SciChart.Charting.Numerics.TickProviders.NumericTickProviderBase {
		/// <summary>
		/// Stores the Java class handle per wrapper type. The new modifier keeps it separate from
		/// the base class field, and class_ref fills it on first access.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/tickProviders/NumericTickProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class used for nonvirtual calls when a derived C# type invokes the base
		/// UpdateTicks.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Equality with GetType() selects the ordinary virtual JNI call in UpdateTicks.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NumericTickProvider); }
		}

		/// <summary>
		/// Used to attach this wrapper to a Java object created elsewhere rather than constructing
		/// one.
		/// </summary>
		protected NumericTickProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProvider']/constructor[@name='NumericTickProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public NumericTickProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a live handle, there is nothing more to create.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Example: for a C# type derived from NumericTickProvider, GetType() differs from
				// typeof(NumericTickProvider), so the Java object comes from that derived type's
				// registered Java class and the derived class's overrides are reachable from Java.
				if (GetType () != typeof (NumericTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// On the exact-type path, the no-argument constructor ID is fetched once and
				// cached in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the method ID of the Java constructor taking a NumericDeltaCalculator, kept apart
		/// from id_ctor because the signatures differ.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProvider']/constructor[@name='NumericTickProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.deltaCalculators.NumericDeltaCalculator']]"
		[Register (".ctor", "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", "")]
		public unsafe NumericTickProvider (global::SciChart.Charting.Numerics.DeltaCalculators.NumericDeltaCalculator deltaCalculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The delta calculator becomes the only JNI argument, held in a one-element stack
				// array of JValue.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (deltaCalculator);
				// The same split as the no-argument constructor: a derived C# type builds its own
				// Java peer with this signature and returns early.
				if (GetType () != typeof (NumericTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", __args);
					return;
				}

				// The constructor ID is cached after the first lookup. StartCreateInstance and
				// FinishCreateInstance must both run with the same arguments.
				if (id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the single delegate instance that Java-side updateTicks calls are bound to.
		/// </summary>
		static Delegate cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapping delegate on first request. Later requests return the same instance.
		/// </summary>
		static Delegate GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_);
			return cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		}

		/// <summary>
		/// Wraps the incoming JNI handles without taking ownership of them, then routes the Java
		/// call into the managed method.
		/// </summary>
		static void n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minorTicks, IntPtr native_majorTicks)
		{
			NumericTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.NumericTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues p0 = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_minorTicks, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues p1 = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so an override of UpdateTicks in a C# subclass receives
			// calls made from Java.
			__this.UpdateTicks (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the method ID used by the virtual JNI call below.
		/// </summary>
		static IntPtr id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProvider']/method[@name='updateTicks' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.DoubleValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected override unsafe void UpdateTicks (global::SciChart.Core.Model.DoubleValues minorTicks, global::SciChart.Core.Model.DoubleValues majorTicks)
		{
			if (id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (minorTicks);
			__args [1] = new JValue (majorTicks);
			// A derived C# type reaching this method through base.UpdateTicks gets a nonvirtual
			// call to the Java updateTicks of NumericTickProvider. A virtual call would send it
			// back to the derived override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V"), __args);
		}
	}
}
