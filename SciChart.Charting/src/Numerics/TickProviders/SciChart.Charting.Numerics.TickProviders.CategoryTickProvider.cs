/*
 * Binds a Java category-axis tick provider, derived from DeltaTickProvider, and lets managed
 * subclasses override its updateTicks step. Construction either builds the Java object directly
 * or, for a managed subclass, builds that subclass's own Java class so Java calls can reach the
 * override. When Java invokes updateTicks, a static callback wraps the two DoubleValues handles
 * and dispatches to the virtual managed UpdateTicks. A subclass that calls base.UpdateTicks is
 * routed back to the Java implementation by a nonvirtual call. Method IDs and the callback
 * delegate are cached in static fields that every instance shares.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='CategoryTickProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/CategoryTickProvider", DoNotGenerateAcw=true)]
	public class CategoryTickProvider : global::SciChart.Charting.Numerics.TickProviders.DeltaTickProvider {
		
		/// <summary>
		/// Shared cache for the Java class reference, filled by FindClass on the first use of
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/tickProviders/CategoryTickProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CategoryTickProvider); }
		}

		/// <summary>
		/// Protected so that subclasses can also be rebuilt around an existing Java reference.
		/// </summary>
		protected CategoryTickProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='CategoryTickProvider']/constructor[@name='CategoryTickProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CategoryTickProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the runtime type, so its
				// own Java class is used and Java calls to overridden methods reach managed code.
				if (GetType () != typeof (CategoryTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID for this exact class is resolved once and reused.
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
		/// Separate cache slot for the one-argument constructor, because each Java signature has
		/// its own method ID.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_NumericDeltaCalculator_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='CategoryTickProvider']/constructor[@name='CategoryTickProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.deltaCalculators.NumericDeltaCalculator']]"
		[Register (".ctor", "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", "")]
		public unsafe CategoryTickProvider (global::SciChart.Charting.Numerics.DeltaCalculators.NumericDeltaCalculator deltaCalculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The delta calculator is packed into one JValue as an object reference, and the
				// same array feeds both creation paths below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (deltaCalculator);
				if (GetType () != typeof (CategoryTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator;)V", __args);
					return;
				}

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
		/// Holds the delegate that Java's updateTicks is bound to; it is built once and reused.
		/// </summary>
		static Delegate cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on UpdateTicks. It wraps
		/// n_UpdateTicks in a delegate whose parameters are the JNI environment, this, and the two
		/// list handles.
		/// </summary>
		static Delegate GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_);
			return cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		}

		/// <summary>
		/// Entry point for Java calls to updateTicks. All three handles are wrapped with
		/// DoNotTransfer because the references still belong to the JNI call. The virtual
		/// UpdateTicks then runs, so the most derived managed override handles the call.
		/// </summary>
		static void n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minorTicks, IntPtr native_majorTicks)
		{
			global::SciChart.Charting.Numerics.TickProviders.CategoryTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.CategoryTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues minorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_minorTicks, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues majorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTicks (minorTicks, majorTicks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual Java call, resolved on first use.
		/// </summary>
		static IntPtr id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='CategoryTickProvider']/method[@name='updateTicks' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.DoubleValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected override unsafe void UpdateTicks (global::SciChart.Core.Model.DoubleValues minorTicks, global::SciChart.Core.Model.DoubleValues majorTicks)
		{
			if (id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V");
			// Both lists go into one two-slot stack array, minor first, in the order of the Java
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (minorTicks);
			__args [1] = new JValue (majorTicks);
			// For the exact type, a normal virtual call is made. For a subclass, the call is
			// pinned to ThresholdClass, because a virtual call would reach the subclass's Java
			// method, re-enter n_UpdateTicks and the override, and recurse without end. Example:
			// if MyProvider overrides UpdateTicks and calls base.UpdateTicks, GetType() is
			// MyProvider, so the else branch runs CategoryTickProvider.updateTicks in Java.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V"), __args);
		}

	}
}
