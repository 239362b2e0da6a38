/*
 * Wraps a Java tick provider object so C# code can create it with or without a logarithmic delta
 * calculator and run its updateTicks step. Each constructor creates the Java peer and stores its
 * handle, and every later call goes through that handle. When Java calls updateTicks, a static
 * callback finds the managed wrapper and calls the virtual UpdateTicks. When C# calls UpdateTicks,
 * the call goes the other way into the Java method, and the runtime type decides whether dispatch
 * is virtual or nonvirtual.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='LogarithmicNumericTickProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/LogarithmicNumericTickProvider", DoNotGenerateAcw=true)]
	public partial class LogarithmicNumericTickProvider : global::SciChart.Charting.Numerics.TickProviders.DeltaTickProvider {
		/// <summary>
		/// Holds the Java class reference, filled on the first read of class_ref and reused
		/// afterwards. It hides the base class field of the same name, so each wrapper level keeps
		/// its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/tickProviders/LogarithmicNumericTickProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own updateTicks code runs when a C# subclass calls
		/// base.UpdateTicks.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// UpdateTicks compares this with GetType(). If they are equal, the object is exactly this
		/// wrapper type and Java virtual dispatch is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LogarithmicNumericTickProvider); }
		}

		/// <summary>
		/// Binds this wrapper to a Java object handle that already exists, with the ownership given
		/// by transfer, instead of creating a new Java instance.
		/// </summary>
		protected LogarithmicNumericTickProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='LogarithmicNumericTickProvider']/constructor[@name='LogarithmicNumericTickProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public LogarithmicNumericTickProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and is bound, so a second
			// instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# class derived from this one, the Java instance is built from that
				// subclass's own registered Java type with the same signature, so Java can reach
				// its overrides.
				if (GetType () != typeof (LogarithmicNumericTickProvider)) {
					// TransferLocalRef hands the local JNI reference returned by
					// StartCreateInstance to this wrapper. FinishCreateInstance must follow,
					// because it runs the Java constructor on the allocated object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor method ID is looked up once and kept in id_ctor for later
				// instances of this exact type.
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
		/// Caches the method ID of the Java constructor that takes a LogarithmicDeltaCalculator,
		/// set on first use.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_LogarithmicDeltaCalculator_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='LogarithmicNumericTickProvider']/constructor[@name='LogarithmicNumericTickProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.deltaCalculators.LogarithmicDeltaCalculator']]"
		[Register (".ctor", "(Lcom/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator;)V", "")]
		public unsafe LogarithmicNumericTickProvider (global::SciChart.Charting.Numerics.DeltaCalculators.LogarithmicDeltaCalculator deltaCalculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The single argument is packed into a stack array of JValue. The array lives only
				// for this call and is passed to both the create and the finish step.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (deltaCalculator);
				if (GetType () != typeof (LogarithmicNumericTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator;)V", __args);
					return;
				}

				if (id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_LogarithmicDeltaCalculator_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_LogarithmicDeltaCalculator_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_LogarithmicDeltaCalculator_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_LogarithmicDeltaCalculator_, __args);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is built once and reused. Keeping it in a static field keeps it from being
		/// collected while Java may still call it.
		/// </summary>
		static Delegate cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on UpdateTicks names this method. It returns the cached delegate
		/// that forwards Java calls of updateTicks into n_UpdateTicks.
		/// </summary>
		static Delegate GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_);
			return cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		}

		/// <summary>
		/// Java calls enter here. The JNI handles for this object and both value lists become
		/// managed wrappers with DoNotTransfer, so the wrappers do not own those references. The
		/// call then goes to the virtual UpdateTicks, so a C# override runs if there is one.
		/// </summary>
		static void n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minorTicks, IntPtr native_majorTicks)
		{
			LogarithmicNumericTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.LogarithmicNumericTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues p0 = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_minorTicks, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues p1 = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTicks (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the ID of the Java updateTicks method, used only on the virtual-call path.
		/// </summary>
		static IntPtr id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='LogarithmicNumericTickProvider']/method[@name='updateTicks' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.DoubleValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected override unsafe void UpdateTicks (global::SciChart.Core.Model.DoubleValues minorTicks, global::SciChart.Core.Model.DoubleValues majorTicks)
		{
			if (id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (minorTicks);
			__args [1] = new JValue (majorTicks);
			// For the exact type, Java updateTicks is called virtually. Otherwise a C# subclass is
			// calling this as its base method, so a nonvirtual call on ThresholdClass runs this
			// class's Java code directly; a virtual call would reach the subclass override again
			// and loop. On that path the method ID is looked up on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V"), __args);
		}
	}
}
