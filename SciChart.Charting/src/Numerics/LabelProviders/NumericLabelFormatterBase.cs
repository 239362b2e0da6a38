/*
 * Bridges an abstract Java numeric label formatter into .NET, so managed code can call its
 * formatting and update methods and managed subclasses can override them for Java callers. Calls
 * from .NET use JNI method IDs, cached against the Java class that class_ref finds. Each call is
 * virtual or nonvirtual depending on whether the runtime type equals ThresholdType. Calls from
 * Java arrive through the static n_ methods, which the Get...Handler methods wrap in cached
 * delegates; each finds the managed peer and forwards to the virtual member. The abstract
 * CreateLabelFormatterFor gets its body from NumericLabelFormatterBaseInvoker, which also wraps
 * Java instances known only as this base type.
 */
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Visuals.Axes;
using System;
using SciChart.Charting.Numerics.LabelProviders;
using Java.Lang;

namespace SciChart.Charting.Numerics.LabelProviders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/NumericLabelFormatterBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {
		"T extends com.scichart.charting.visuals.axes.INumericAxis"})]
	public abstract class NumericLabelFormatterBase : global::Java.Lang.Object, global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter {
		// Cache for the Java class reference, filled by class_ref on first use; the new modifier
		// keeps it apart from the base type's own field.
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass does the lookup only while java_class_handle is still zero and stores
				// the result through the ref argument, so later reads cost no JNI lookup.
				return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/NumericLabelFormatterBase", ref java_class_handle);
			}
		}

		// Class whose implementation nonvirtual calls target when a managed subclass invokes the
		// base behaviour.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Each wrapper method compares this with GetType(). Equal means the object is exactly this
		// type, so the Java call can dispatch virtually. Different means a managed subclass is
		// calling base, so a nonvirtual call avoids re-entering the subclass override through
		// Java.
		protected override global::System.Type ThresholdType {
			get { return typeof (NumericLabelFormatterBase); }
		}

		// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		// reference or leaves it with the caller.
		protected NumericLabelFormatterBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Constructor method ID, looked up once and then shared by every instance.
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']/constructor[@name='NumericLabelFormatterBase' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected NumericLabelFormatterBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java created the object and this wrapper was
			// attached to it, so no second Java instance may be made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java instance must be of the subclass's own Java type,
			// found from GetType() with the "()V" signature, so that Java-side calls route back to
			// the managed overrides.
			if (GetType () != typeof (NumericLabelFormatterBase)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Creates an instance of this Java class with the cached no-argument constructor ID;
			// TransferLocalRef lets SetHandle take over the local reference it receives.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		// Delegate cache for the Java-to-managed entry point of createLabelFormatterFor; it stays
		// null until the delegate is first requested.
		static Delegate? cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
#pragma warning disable 0169
		// The Register attribute of CreateLabelFormatterFor names this method, so it is found by
		// name when a managed subclass's overrides are registered with Java. The delegate is
		// created once and reused.
		static Delegate GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler ()
		{
			if (cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ == null)
				cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_);
			return cb_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
		}

		// Runs when Java calls createLabelFormatterFor on an object whose managed subclass
		// overrides it. It turns the raw handles into managed objects, calls the override and
		// hands the result back to Java.
		static IntPtr n_CreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scientificNotation)
		{
			// DoNotTransfer, because the references stay owned by the Java caller for the duration
			// of the call.
			NumericLabelFormatterBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Visuals.Axes.ScientificNotation? scientificNotation = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ScientificNotation> (native_scientificNotation, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a fresh local reference, which Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.CreateLabelFormatterFor (scientificNotation)!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']/method[@name='createLabelFormatterFor' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.ScientificNotation']]"
		[global::Android.Runtime.Register ("createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;", "GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler")]
		protected abstract global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter CreateLabelFormatterFor (global::SciChart.Charting.Visuals.Axes.ScientificNotation scientificNotation);

		static Delegate? cb_formatCursorLabel_D;
#pragma warning disable 0169
		static Delegate GetFormatCursorLabel_DHandler ()
		{
			if (cb_formatCursorLabel_D == null)
				cb_formatCursorLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatCursorLabel_D);
			return cb_formatCursorLabel_D;
		}

		// Java-side entry for formatCursorLabel: it finds the managed peer and converts whatever
		// FormatCursorLabelFormatted returns into a Java CharSequence reference with
		// CharSequence.ToLocalJniHandle.
		static IntPtr n_FormatCursorLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
		{
			NumericLabelFormatterBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return CharSequence.ToLocalJniHandle (__this.FormatCursorLabelFormatted (dataValue));
		}
#pragma warning restore 0169

		// Method ID for formatCursorLabel(double), resolved against class_ref on the first call;
		// the same ID serves virtual calls on this class and its Java subclasses.
		static IntPtr id_formatCursorLabel_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("formatCursorLabel", "(D)Ljava/lang/CharSequence;", "GetFormatCursorLabel_DHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (double dataValue)
		{
			if (id_formatCursorLabel_D == IntPtr.Zero)
				id_formatCursorLabel_D = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(D)Ljava/lang/CharSequence;");
			// One JNI argument slot on the stack holding the double; a value such as 12.5 is
			// passed unchanged as a Java double.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);
			// For the exact type, a virtual call lets Java pick the most derived implementation.
			// For a managed subclass, the ID is looked up again on ThresholdClass and called
			// nonvirtually, reaching this class's Java body instead of bouncing back into the
			// override and recursing. Either way the returned local reference is taken over
			// through TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod (Handle, id_formatCursorLabel_D, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// String form for .NET callers. It goes through the virtual FormatCursorLabelFormatted, so
		// overrides apply, and it yields null when the CharSequence result is null.
		public string? FormatCursorLabel (double dataValue) => FormatCursorLabelFormatted (dataValue)?.ToString ();

		static Delegate? cb_formatLabel_D;
#pragma warning disable 0169
		static Delegate GetFormatLabel_DHandler ()
		{
			if (cb_formatLabel_D == null)
				cb_formatLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatLabel_D);
			return cb_formatLabel_D;
		}

		static IntPtr n_FormatLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
		{
			NumericLabelFormatterBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (dataValue));
		}
#pragma warning restore 0169

		static IntPtr id_formatLabel_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("formatLabel", "(D)Ljava/lang/CharSequence;", "GetFormatLabel_DHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (double dataValue)
		{
			if (id_formatLabel_D == IntPtr.Zero)
				id_formatLabel_D = JNIEnv.GetMethodID (class_ref, "formatLabel", "(D)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);
			// Same virtual-or-nonvirtual choice as in FormatCursorLabelFormatted, here for
			// formatLabel.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod (Handle, id_formatLabel_D, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// Like FormatCursorLabel, but for axis labels: a value such as 3.5 travels as a Java
		// double, and the returned CharSequence is turned into a string with ToString.
		public string? FormatLabel (double dataValue) => FormatLabelFormatted (dataValue)?.ToString ();

		static Delegate? cb_update_Lcom_scichart_charting_visuals_axes_INumericAxis_;
#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_scichart_charting_visuals_axes_INumericAxis_Handler ()
		{
			if (cb_update_Lcom_scichart_charting_visuals_axes_INumericAxis_ == null)
				cb_update_Lcom_scichart_charting_visuals_axes_INumericAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_scichart_charting_visuals_axes_INumericAxis_);
			return cb_update_Lcom_scichart_charting_visuals_axes_INumericAxis_;
		}

		// Java-side entry for update. The axis arrives as a plain Java.Lang.Object, because the
		// Java parameter is the type variable T bounded by INumericAxis, and the managed signature
		// keeps it untyped.
		static void n_Update_Lcom_scichart_charting_visuals_axes_INumericAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
		{
			NumericLabelFormatterBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.NumericLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? axis = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_axis, JniHandleOwnership.DoNotTransfer);
			__this.Update (axis);
		}
#pragma warning restore 0169

		// Method ID for update, keyed by the JNI signature that takes INumericAxis.
		static IntPtr id_update_Lcom_scichart_charting_visuals_axes_INumericAxis_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.INumericAxis']]"
		[global::Android.Runtime.Register ("update", "(Lcom/scichart/charting/visuals/axes/INumericAxis;)V", "GetUpdate_Lcom_scichart_charting_visuals_axes_INumericAxis_Handler")]
		public virtual unsafe void Update (global::Java.Lang.Object? axis)
		{
			if (id_update_Lcom_scichart_charting_visuals_axes_INumericAxis_ == IntPtr.Zero)
				id_update_Lcom_scichart_charting_visuals_axes_INumericAxis_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/charting/visuals/axes/INumericAxis;)V");
			// The axis becomes a new local reference that this method owns until the finally
			// block.
			IntPtr native_axis = JNIEnv.ToLocalJniHandle (axis);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_axis);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_update_Lcom_scichart_charting_visuals_axes_INumericAxis_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lcom/scichart/charting/visuals/axes/INumericAxis;)V"), __args);
			} finally {
				// Releasing the reference in finally keeps it from piling up in the JNI local
				// reference table, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_axis);
			}
		}

	}

	/// <summary>
	/// Concrete wrapper for Java objects of this abstract class that must be exposed to .NET; it
	/// implements the one abstract member by calling Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/NumericLabelFormatterBase", DoNotGenerateAcw=true)]
	internal class NumericLabelFormatterBaseInvoker : NumericLabelFormatterBase {

		/// <summary>
		/// Used to wrap an existing Java handle, with ownership decided by transfer.
		/// </summary>
		public NumericLabelFormatterBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type keeps GetType() == ThresholdType true for invoker
		/// instances. The inherited methods then call Java virtually and reach the wrapped object's
		/// real overrides instead of calling the base Java bodies nonvirtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NumericLabelFormatterBaseInvoker); }
		}

		/// <summary>
		/// Resolved against the base class reference; virtual dispatch still finds the override in
		/// the Java object's real class.
		/// </summary>
		static IntPtr id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelFormatterBase']/method[@name='createLabelFormatterFor' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.ScientificNotation']]"
		[global::Android.Runtime.Register ("createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;", "GetCreateLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_Handler")]
		protected override unsafe global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter CreateLabelFormatterFor (global::SciChart.Charting.Visuals.Axes.ScientificNotation scientificNotation)
		{
			if (id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ == IntPtr.Zero)
				id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_ = JNIEnv.GetMethodID (NumericLabelFormatterBase.class_ref, "createLabelFormatterFor", "(Lcom/scichart/charting/visuals/axes/ScientificNotation;)Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (scientificNotation);
			// Always a virtual call, since the Java method is abstract and has no body to call
			// nonvirtually. The returned formatter reference is handed to the wrapper with
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter> (JNIEnv.CallObjectMethod (Handle, id_createLabelFormatterFor_Lcom_scichart_charting_visuals_axes_ScientificNotation_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
