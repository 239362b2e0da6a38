/*
 * Wraps the abstract Java base for numeric tick providers, which can only be constructed with a
 * NumericDeltaCalculator or bound to an existing Java object. NumericTickProviderBaseInvoker is a
 * concrete internal wrapper for Java instances of this abstract type. Its UpdateTicks always calls
 * the Java method virtually, so whatever Java class the object really is supplies the
 * implementation.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProviderBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/NumericTickProviderBase", DoNotGenerateAcw=true)]
	public abstract partial class NumericTickProviderBase : global::SciChart.Charting.Numerics.TickProviders.DeltaTickProvider {
		/// <summary>
		/// Caches the Java class handle for NumericTickProviderBase. class_ref resolves it on first
		/// access, and the invoker also uses it to look up updateTicks.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/tickProviders/NumericTickProviderBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used when dispatch must target this level of the hierarchy.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the wrapper type used to tell this exact class apart from C# subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NumericTickProviderBase); }
		}

		/// <summary>
		/// Binds to an existing Java object. The invoker constructor passes its handle through
		/// here.
		/// </summary>
		protected NumericTickProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the ID of the only Java constructor exposed here, which takes a
		/// NumericDeltaCalculator.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProviderBase']/constructor[@name='NumericTickProviderBase' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.deltaCalculators.NumericDeltaCalculator']]"
		[Register (".ctor", "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", "")]
		protected unsafe NumericTickProviderBase (global::SciChart.Charting.Numerics.DeltaCalculators.NumericDeltaCalculator deltaCalculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (deltaCalculator);
				// A concrete C# subclass of this abstract class takes this branch and gets a Java
				// instance of its own registered Java type.
				if (GetType () != typeof (NumericTickProviderBase)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", __args);
					return;
				}

				// The exact-type path uses the cached constructor ID on the
				// NumericTickProviderBase class itself.
				if (id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_, __args);
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/NumericTickProviderBase", DoNotGenerateAcw=true)]
	internal partial class NumericTickProviderBaseInvoker : NumericTickProviderBase {

		/// <summary>
		/// Accepts a handle and an ownership rule and passes both unchanged to the base binding
		/// constructor.
		/// </summary>
		public NumericTickProviderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns the invoker type, which differs from the base ThresholdType, so type checks can
		/// tell the invoker apart.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (NumericTickProviderBaseInvoker); }
		}

		static IntPtr id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='NumericTickProviderBase']/method[@name='updateTicks' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.DoubleValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected override unsafe void UpdateTicks (global::SciChart.Core.Model.DoubleValues minorTicks, global::SciChart.Core.Model.DoubleValues majorTicks)
		{
			// The method ID is looked up on the NumericTickProviderBase Java class once and then
			// reused.
			if (id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (minorTicks);
			__args [1] = new JValue (majorTicks);
			// Always a virtual call, because an invoker only fronts a Java object and has no C#
			// override that could loop back.
			JNIEnv.CallVoidMethod  (Handle, id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_, __args);
		}

	}
}
