/*
 * Binds the Java base class for label providers that delegate their text to an ILabelFormatter. It
 * exposes label and cursor-label formatting for doubles and for Comparable values. The double
 * overloads are virtual and have registered Java callbacks, so managed subclasses can override
 * them. The Comparable overloads are sealed overrides of inherited members and always call the
 * Java method virtually. Each overload has a CharSequence form and a string form that maps a null
 * result to null. The Java class is generic over an IAxisCore axis type, which the protected
 * constructor receives as a Class object.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.LabelProviders {

/// <summary>
/// The JavaTypeParameters attribute records the Java generic parameter; the managed type has no
/// type parameter.
/// </summary>
[Register ("com/scichart/charting/numerics/labelProviders/FormatterLabelProviderBase", DoNotGenerateAcw=true)]
[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.axes.IAxisCore"})]
public class FormatterLabelProviderBase : global::SciChart.Charting.Numerics.LabelProviders.LabelProviderBase {

	// Filled by FindClass on the first read of class_ref and reused afterwards.
	internal static new IntPtr java_class_handle;
	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/FormatterLabelProviderBase", ref java_class_handle);
		}
	}

	// Derived bindings override both threshold members, so the dispatch checks below compare
	// against the most derived bound type.
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (FormatterLabelProviderBase); }
	}

	// DateLabelProvider's constructors chain here with IntPtr.Zero and then bind their own Java
	// object.
	protected FormatterLabelProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Cached id of the protected two-argument Java constructor.
	static IntPtr id_ctor_Ljava_lang_Class_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/constructor[@name='FormatterLabelProviderBase' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='com.scichart.charting.numerics.labelProviders.ILabelFormatter']]"
	[Register (".ctor", "(Ljava/lang/Class;Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", "")]
	protected unsafe FormatterLabelProviderBase (global::Java.Lang.Class axisType, global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter labelFormatter)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// An existing peer is kept as is.
		if (Handle != IntPtr.Zero)
			return;

		// Signature for a Class argument naming the axis type, followed by an ILabelFormatter.
		const string __id = "(Ljava/lang/Class;Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V";
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (axisType);
		__args [1] = new JValue (labelFormatter);
		// The constructor is protected, so only derived types reach it. When the derived type is
		// managed, the Java object is created from that type's own Java class.
		if (GetType () != typeof (FormatterLabelProviderBase)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		// Resolved once and shared by all direct constructions.
		if (id_ctor_Ljava_lang_Class_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ == IntPtr.Zero)
			id_ctor_Ljava_lang_Class_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args);
	}

	// Callback delegate for the double overload of formatCursorLabel, created on first request and
	// kept in a static field.
	static Delegate cb_formatCursorLabel_D;
#pragma warning disable 0169
	static Delegate GetFormatCursorLabel_DHandler ()
	{
		if (cb_formatCursorLabel_D == null)
			cb_formatCursorLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatCursorLabel_D);
		return cb_formatCursorLabel_D;
	}

	// Java entry point: it finds the managed instance, calls its virtual
	// FormatCursorLabelFormatted, and returns the text as a local JNI reference.
	static IntPtr n_FormatCursorLabel_D (IntPtr jnienv, IntPtr native__this, double doubleValue)
	{
		global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return CharSequence.ToLocalJniHandle (__this.FormatCursorLabelFormatted (doubleValue));
	}
#pragma warning restore 0169

	static IntPtr id_formatCursorLabel_D;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("formatCursorLabel", "(D)Ljava/lang/CharSequence;", "GetFormatCursorLabel_DHandler")]
	public virtual unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (double doubleValue)
	{
		// The virtual-call id is cached statically after the first lookup.
		if (id_formatCursorLabel_D == IntPtr.Zero)
			id_formatCursorLabel_D = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(D)Ljava/lang/CharSequence;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (doubleValue);
		// Example: for a plain DateLabelProvider, ThresholdType is DateLabelProvider because that
		// class overrides it. GetType() matches, so the call is virtual. A managed subclass of
		// DateLabelProvider takes the non-virtual branch, into DateLabelProvider's Java class.
		if (GetType () == ThresholdType)
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatCursorLabel_D, __args), JniHandleOwnership.TransferLocalRef);
		else
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	public string FormatCursorLabel (double doubleValue)
	{
		// Returns null when Java returns null; otherwise returns the text as a managed string.
		Java.Lang.ICharSequence javaString = FormatCursorLabelFormatted (doubleValue);
		return javaString == null ? null : javaString.ToString ();
	}
	// Id of the Comparable overload of formatCursorLabel, distinct from the double overload
	// because the JNI signatures differ.
	static IntPtr id_formatCursorLabel_Ljava_lang_Comparable_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
	[Register ("formatCursorLabel", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;", "")]
	public sealed override unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (global::Java.Lang.IComparable dataValue)
	{
		// This overload registers no callback handler and has no threshold branch. The call is
		// always virtual on the Java object, so the Java class hierarchy alone decides the result.
		if (id_formatCursorLabel_Ljava_lang_Comparable_ == IntPtr.Zero)
			id_formatCursorLabel_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (dataValue);
		return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatCursorLabel_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
	public string FormatCursorLabel (global::Java.Lang.IComparable dataValue)
	{
		// String form of the Comparable overload, with the same null handling.
		Java.Lang.ICharSequence javaString = FormatCursorLabelFormatted (dataValue);
		return javaString == null ? null : javaString.ToString ();
	}
	// Callback delegate for the double overload of formatLabel, kept like the cursor-label one.
	static Delegate cb_formatLabel_D;
#pragma warning disable 0169
	static Delegate GetFormatLabel_DHandler ()
	{
		if (cb_formatLabel_D == null)
			cb_formatLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatLabel_D);
		return cb_formatLabel_D;
	}

	// Java entry point for formatLabel(double), routed to the managed virtual method.
	static IntPtr n_FormatLabel_D (IntPtr jnienv, IntPtr native__this, double doubleValue)
	{
		global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (doubleValue));
	}
#pragma warning restore 0169

	static IntPtr id_formatLabel_D;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("formatLabel", "(D)Ljava/lang/CharSequence;", "GetFormatLabel_DHandler")]
	public virtual unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (double doubleValue)
	{
		if (id_formatLabel_D == IntPtr.Zero)
			id_formatLabel_D = JNIEnv.GetMethodID (class_ref, "formatLabel", "(D)Ljava/lang/CharSequence;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (doubleValue);
		// Same threshold dispatch as FormatCursorLabelFormatted(double).
		if (GetType () == ThresholdType)
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatLabel_D, __args), JniHandleOwnership.TransferLocalRef);
		else
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	public string FormatLabel (double doubleValue)
	{
		// Null stays null; other results become managed strings.
		Java.Lang.ICharSequence javaString = FormatLabelFormatted (doubleValue);
		return javaString == null ? null : javaString.ToString ();
	}
	// Id of the Comparable overload of formatLabel.
	static IntPtr id_formatLabel_Ljava_lang_Comparable_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
	[Register ("formatLabel", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;", "")]
	public sealed override unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (global::Java.Lang.IComparable dataValue)
	{
		// Sealed like its cursor-label twin, and always called virtually through JNI.
		if (id_formatLabel_Ljava_lang_Comparable_ == IntPtr.Zero)
			id_formatLabel_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "formatLabel", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (dataValue);
		return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatLabel_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='FormatterLabelProviderBase']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
	public string FormatLabel (global::Java.Lang.IComparable dataValue)
	{
		// String form of the Comparable overload; a null result passes through as null.
		Java.Lang.ICharSequence javaString = FormatLabelFormatted (dataValue);
		return javaString == null ? null : javaString.ToString ();
	}
}
}
