/*
 * Binds a Java date-axis tick provider, derived from DeltaTickProvider, and exposes four steps
 * that managed subclasses can override: AddDelta, IsDivisibleBy, RoundUp and UpdateTicks. Each
 * step has three parts: a static handler getter that builds and caches a delegate, a static n_
 * entry point that Java calls and that forwards to the virtual managed method, and the managed
 * method itself, which calls into Java. The managed method calls Java virtually when the object is
 * exactly DateTickProvider and nonvirtually on ThresholdClass otherwise, so a base call from an
 * override reaches the Java logic instead of looping. The three long-based steps pass Java longs,
 * as their "(JJ)J" and "(JJ)Z" signatures show.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/DateTickProvider", DoNotGenerateAcw=true)]
	public class DateTickProvider : global::SciChart.Charting.Numerics.TickProviders.DeltaTickProvider {
		
		/// <summary>
		/// Shared cache for the Java class reference, filled on the first use of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/tickProviders/DateTickProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateTickProvider); }
		}

		/// <summary>
		/// Protected wrapper constructor, so subclasses can be rebuilt around an existing Java
		/// reference without creating a new Java object.
		/// </summary>
		protected DateTickProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']/constructor[@name='DateTickProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DateTickProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, so neither creation path
			// runs.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its runtime type and the "()V" signature, so
				// its own Java class receives the calls to overridden methods.
				if (GetType () != typeof (DateTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Resolve the constructor ID for this exact class once; later constructions reuse
				// it.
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
		/// Separate cache slot for the constructor that takes a DateDeltaCalculator, since its
		/// signature differs from the no-argument one.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_DateDeltaCalculator_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']/constructor[@name='DateTickProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.deltaCalculators.DateDeltaCalculator']]"
		[Register (".ctor", "(Lcom/scichart/charting/numerics/deltaCalculators/DateDeltaCalculator;)V", "")]
		public unsafe DateTickProvider (global::SciChart.Charting.Numerics.DeltaCalculators.DateDeltaCalculator deltaCalculator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The calculator is packed as one object-reference JValue; both creation paths
				// below use the same array.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (deltaCalculator);
				if (GetType () != typeof (DateTickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/deltaCalculators/DateDeltaCalculator;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/deltaCalculators/DateDeltaCalculator;)V", __args);
					return;
				}

				if (id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_DateDeltaCalculator_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_DateDeltaCalculator_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/deltaCalculators/DateDeltaCalculator;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_DateDeltaCalculator_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_deltaCalculators_DateDeltaCalculator_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed addDelta calls. Its shape is the environment, this,
		/// current and delta, and it returns a long.
		/// </summary>
		static Delegate cb_addDelta_JJ;
#pragma warning disable 0169
		static Delegate GetAddDelta_JJHandler ()
		{
			if (cb_addDelta_JJ == null)
				cb_addDelta_JJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, long>) n_AddDelta_JJ);
			return cb_addDelta_JJ;
		}

		/// <summary>
		/// Runs when Java invokes addDelta through the registered handler. It finds the managed
		/// wrapper for native__this without taking the reference and returns the virtual AddDelta
		/// result unchanged.
		/// </summary>
		static long n_AddDelta_JJ (IntPtr jnienv, IntPtr native__this, long current, long delta)
		{
			global::SciChart.Charting.Numerics.TickProviders.DateTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.DateTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AddDelta (current, delta);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual addDelta call, resolved on first use.
		/// </summary>
		static IntPtr id_addDelta_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']/method[@name='addDelta' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("addDelta", "(JJ)J", "GetAddDelta_JJHandler")]
		protected virtual unsafe long AddDelta (long current, long delta)
		{
			if (id_addDelta_JJ == IntPtr.Zero)
				id_addDelta_JJ = JNIEnv.GetMethodID (class_ref, "addDelta", "(JJ)J");
			// current and delta are passed as two Java longs, in that order, matching "(JJ)J".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (current);
			__args [1] = new JValue (delta);
			long __ret;
			// Example: MyDates, a subclass whose AddDelta override calls base.AddDelta(10, 5).
			// GetType() is MyDates, not ThresholdType, so CallNonvirtualLongMethod runs the Java
			// DateTickProvider.addDelta with 10 and 5 and returns its value. A virtual call would
			// re-enter n_AddDelta_JJ and the override instead.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallLongMethod  (Handle, id_addDelta_JJ, __args);
			else
				__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addDelta", "(JJ)J"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for isDivisibleBy. Its Func shape ends in bool because the Java method
		/// returns a boolean.
		/// </summary>
		static Delegate cb_isDivisibleBy_JJ;
#pragma warning disable 0169
		static Delegate GetIsDivisibleBy_JJHandler ()
		{
			if (cb_isDivisibleBy_JJ == null)
				cb_isDivisibleBy_JJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, bool>) n_IsDivisibleBy_JJ);
			return cb_isDivisibleBy_JJ;
		}

		/// <summary>
		/// Forwards Java's isDivisibleBy call to the virtual managed method, so an override answers
		/// for Java as well.
		/// </summary>
		static bool n_IsDivisibleBy_JJ (IntPtr jnienv, IntPtr native__this, long current, long delta)
		{
			global::SciChart.Charting.Numerics.TickProviders.DateTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.DateTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDivisibleBy (current, delta);
		}
#pragma warning restore 0169

		static IntPtr id_isDivisibleBy_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']/method[@name='isDivisibleBy' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("isDivisibleBy", "(JJ)Z", "GetIsDivisibleBy_JJHandler")]
		protected virtual unsafe bool IsDivisibleBy (long current, long delta)
		{
			// Resolve the isDivisibleBy method ID once; the nonvirtual branch below looks up its
			// own ID on each call.
			if (id_isDivisibleBy_JJ == IntPtr.Zero)
				id_isDivisibleBy_JJ = JNIEnv.GetMethodID (class_ref, "isDivisibleBy", "(JJ)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (current);
			__args [1] = new JValue (delta);
			bool __ret;
			// The branch works as in AddDelta: the exact type calls virtually, and a subclass
			// calling base reaches the Java implementation directly.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isDivisibleBy_JJ, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDivisibleBy", "(JJ)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for roundUp, shaped like the addDelta one: two longs in, one long out.
		/// </summary>
		static Delegate cb_roundUp_JJ;
#pragma warning disable 0169
		static Delegate GetRoundUp_JJHandler ()
		{
			if (cb_roundUp_JJ == null)
				cb_roundUp_JJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, long>) n_RoundUp_JJ);
			return cb_roundUp_JJ;
		}

		/// <summary>
		/// Forwards Java's roundUp call to the virtual RoundUp, so a managed override is what Java
		/// sees.
		/// </summary>
		static long n_RoundUp_JJ (IntPtr jnienv, IntPtr native__this, long current, long delta)
		{
			global::SciChart.Charting.Numerics.TickProviders.DateTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.DateTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RoundUp (current, delta);
		}
#pragma warning restore 0169

		static IntPtr id_roundUp_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']/method[@name='roundUp' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("roundUp", "(JJ)J", "GetRoundUp_JJHandler")]
		protected virtual unsafe long RoundUp (long current, long delta)
		{
			// Resolve the roundUp method ID on first use and keep it in the static field.
			if (id_roundUp_JJ == IntPtr.Zero)
				id_roundUp_JJ = JNIEnv.GetMethodID (class_ref, "roundUp", "(JJ)J");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (current);
			__args [1] = new JValue (delta);
			long __ret;
			// A subclass calling base.RoundUp is pinned to ThresholdClass, so the Java
			// DateTickProvider.roundUp computes the value instead of the call coming back through
			// n_RoundUp_JJ.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallLongMethod  (Handle, id_roundUp_JJ, __args);
			else
				__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "roundUp", "(JJ)J"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to updateTicks. It takes the environment, this, and the
		/// minor and major list handles.
		/// </summary>
		static Delegate cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
#pragma warning disable 0169
		static Delegate GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_);
			return cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		}

		/// <summary>
		/// The list handles are wrapped with DoNotTransfer because the JNI caller still owns those
		/// references; the virtual UpdateTicks then dispatches to the most derived override.
		/// </summary>
		static void n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minorTicks, IntPtr native_majorTicks)
		{
			global::SciChart.Charting.Numerics.TickProviders.DateTickProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.DateTickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues minorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_minorTicks, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.DoubleValues majorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTicks (minorTicks, majorTicks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual updateTicks call on DateTickProvider, resolved on first use.
		/// </summary>
		static IntPtr id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='DateTickProvider']/method[@name='updateTicks' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.DoubleValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected override unsafe void UpdateTicks (global::SciChart.Core.Model.DoubleValues minorTicks, global::SciChart.Core.Model.DoubleValues majorTicks)
		{
			if (id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V");
			// The minor and major lists fill the two stack slots in the order of the Java
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (minorTicks);
			__args [1] = new JValue (majorTicks);
			// Only the exact type takes the virtual call. A subclass's base call goes nonvirtually
			// to ThresholdClass, so the Java date logic runs instead of recursing into the managed
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V"), __args);
		}

	}
}
