/*
 * Wraps a concrete Java numeric label formatter, so .NET code can format axis and cursor values
 * and pass in an axis to update from, and managed subclasses can override those operations for
 * Java callers. Outbound calls resolve JNI method IDs once against class_ref and choose virtual or
 * nonvirtual dispatch by comparing GetType() with ThresholdType. Inbound calls from Java reach the
 * static n_ callbacks through delegates cached by the Get...Handler methods. FormatLabel and
 * FormatCursorLabel build on the CharSequence-returning virtual methods, so any override feeds
 * both forms.
 */
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Visuals.Axes;
using System;
using SciChart.Charting.Numerics.LabelProviders;
using Java.Lang;

namespace SciChart.Charting.Numerics.LabelProviders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='SimpleNumericLabelFormatter']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/SimpleNumericLabelFormatter", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {
		"T extends com.scichart.charting.visuals.axes.IAxisCore"})]
	public class SimpleNumericLabelFormatter : global::Java.Lang.Object, global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter {
		// Java class handle filled on first use of class_ref; subclasses declare their own so each
		// resolves its own class.
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/SimpleNumericLabelFormatter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// When this equals GetType() the wrappers call Java virtually; otherwise they call the
		// ThresholdClass body nonvirtually so a managed override is not re-entered.
		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleNumericLabelFormatter); }
		}

		// Wraps an existing Java object; subclasses chain to it from their own handle
		// constructors.
		protected SimpleNumericLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='SimpleNumericLabelFormatter']/constructor[@name='SimpleNumericLabelFormatter' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public SimpleNumericLabelFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object came first and this wrapper is being
			// attached to it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be of the subclass's Java type so its
			// overrides are reachable from Java.
			if (GetType () != typeof (SimpleNumericLabelFormatter)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Creates this Java class directly; the constructor ID is cached after the first
			// lookup.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate? cb_formatCursorLabel_D;
#pragma warning disable 0169
		// Named in the Register attribute of FormatCursorLabelFormatted and found by that name
		// when overrides are registered; it builds the delegate once.
		static Delegate GetFormatCursorLabel_DHandler ()
		{
			if (cb_formatCursorLabel_D == null)
				cb_formatCursorLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatCursorLabel_D);
			return cb_formatCursorLabel_D;
		}

		// Called from Java for a managed override: it maps the receiver handle to its managed peer
		// without taking ownership and returns the override's CharSequence as a new local
		// reference.
		static IntPtr n_FormatCursorLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
		{
			SimpleNumericLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.SimpleNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return CharSequence.ToLocalJniHandle (__this.FormatCursorLabelFormatted (dataValue));
		}
#pragma warning restore 0169

		// Looked up against class_ref once; valid for this class and every Java subclass.
		static IntPtr id_formatCursorLabel_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='SimpleNumericLabelFormatter']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("formatCursorLabel", "(D)Ljava/lang/CharSequence;", "GetFormatCursorLabel_DHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (double dataValue)
		{
			if (id_formatCursorLabel_D == IntPtr.Zero)
				id_formatCursorLabel_D = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(D)Ljava/lang/CharSequence;");
			// Single stack-allocated argument slot holding the value to format.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);
			// Virtual call for the exact type, so Java picks the most derived implementation. For
			// managed subclasses it is a nonvirtual call on ThresholdClass, reaching that class's
			// Java body without recursing into the override.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod (Handle, id_formatCursorLabel_D, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// Returns null when the formatted CharSequence is null, otherwise its string form.
		public string? FormatCursorLabel (double dataValue) => FormatCursorLabelFormatted (dataValue)?.ToString ();

		static Delegate? cb_formatLabel_D;
#pragma warning disable 0169
		static Delegate GetFormatLabel_DHandler ()
		{
			if (cb_formatLabel_D == null)
				cb_formatLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatLabel_D);
			return cb_formatLabel_D;
		}

		// Java-side entry for formatLabel; it mirrors n_FormatCursorLabel_D but forwards to
		// FormatLabelFormatted.
		static IntPtr n_FormatLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
		{
			SimpleNumericLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.SimpleNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (dataValue));
		}
#pragma warning restore 0169

		static IntPtr id_formatLabel_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='SimpleNumericLabelFormatter']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("formatLabel", "(D)Ljava/lang/CharSequence;", "GetFormatLabel_DHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (double dataValue)
		{
			if (id_formatLabel_D == IntPtr.Zero)
				id_formatLabel_D = JNIEnv.GetMethodID (class_ref, "formatLabel", "(D)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);
			// Same dispatch choice as FormatCursorLabelFormatted, so a managed override calling
			// base reaches the Java formatLabel body.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod (Handle, id_formatLabel_D, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// For example, FormatLabel(3.5) passes 3.5 to Java formatLabel and converts the returned
		// CharSequence to a string.
		public string? FormatLabel (double dataValue) => FormatLabelFormatted (dataValue)?.ToString ();

		static Delegate? cb_update_Lcom_scichart_charting_visuals_axes_IAxisCore_;
#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
		{
			if (cb_update_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
				cb_update_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_scichart_charting_visuals_axes_IAxisCore_);
			return cb_update_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		}

		// Java-side entry for update, called when a managed subclass overrides Update.
		static void n_Update_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
		{
			SimpleNumericLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.SimpleNumericLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The axis is left untyped because the Java parameter is T, bounded by IAxisCore.
			global::Java.Lang.Object? axis = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_axis, JniHandleOwnership.DoNotTransfer);
			__this.Update (axis);
		}
#pragma warning restore 0169

		// Keyed by the JNI signature, which takes IAxisCore.
		static IntPtr id_update_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='SimpleNumericLabelFormatter']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[global::Android.Runtime.Register ("update", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetUpdate_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		public virtual unsafe void Update (global::Java.Lang.Object? axis)
		{
			if (id_update_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_update_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			// Creates a local reference for the axis that this method must release.
			IntPtr native_axis = JNIEnv.ToLocalJniHandle (axis);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_axis);
				// Virtual or nonvirtual according to the ThresholdType comparison, as in the
				// formatting methods.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_update_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V"), __args);
			} finally {
				// Deleted in finally so the local reference is freed even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_axis);
			}
		}

	}
}
