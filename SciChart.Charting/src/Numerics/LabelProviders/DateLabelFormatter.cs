/*
 * Wraps a Java date label formatter so managed code can create one, ask it for axis-label and
 * cursor-label text for a double value, and refresh it from a date axis. Managed subclasses can
 * also override those calls. Each outgoing method resolves its Java method id once, packs its
 * arguments into a stack-allocated JValue array and calls through JNI. It then turns the returned
 * CharSequence into a managed object, or into a string in the convenience forms. Calls coming from
 * Java run the other way: a cached delegate leads to a static n_ method, which finds the managed
 * instance and calls the same virtual method. Three constructors bind the Java peer: one with no
 * arguments, one with two SimpleDateFormat objects, and one with a Locale and a TimeZone.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.LabelProviders {

/// <summary>
/// Implements ILabelFormatter, whose Update takes a general Java object and is routed to the typed
/// Update at the end of the class.
/// </summary>
[Register("com/scichart/charting/numerics/labelProviders/DateLabelFormatter", DoNotGenerateAcw=true)]
public class DateLabelFormatter : Java.Lang.Object, global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter {

	/// <summary>
	/// Filled through the ref argument of FindClass the first time class_ref is read, and reused by
	/// later reads. The new modifier hides the inherited member of the same name.
	/// </summary>
	internal static new IntPtr java_class_handle;
	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/DateLabelFormatter", ref java_class_handle);
		}
	}

	/// <summary>
	/// ThresholdClass and ThresholdType decide how the methods below dispatch. When the runtime
	/// type equals ThresholdType, they call the Java method virtually. Otherwise they call the
	/// ThresholdClass implementation non-virtually.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (DateLabelFormatter); }
	}

	/// <summary>
	/// Wraps an existing Java object handle; transfer tells the wrapper whether it takes over the
	/// given reference.
	/// </summary>
	protected DateLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Method id of the no-argument Java constructor, resolved lazily and shared by every instance.
	/// </summary>
	static IntPtr id_ctor;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/constructor[@name='DateLabelFormatter' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public DateLabelFormatter ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns when a Java peer is already bound, so that peer stays and no second Java object
		// is created.
		if (Handle != IntPtr.Zero)
			return;

		// For a managed subclass, the Java object is created from GetType() rather than from
		// class_ref. It is then of the subclass's own Java type, and Java calls on it can reach
		// the managed overrides.
		if (GetType () != typeof (DateLabelFormatter)) {
			// The new local reference is handed to this wrapper, which owns it from then on.
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			// StartCreateInstance produces the handle, and SetHandle binds it before
			// FinishCreateInstance runs the Java constructor. Any virtual call made from that
			// constructor therefore finds this managed instance.
			JNIEnv.FinishCreateInstance (Handle, "()V");
			return;
		}

		// Resolved on the first direct construction only; later constructions reuse the static id.
		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Cached id of the constructor that takes two SimpleDateFormat objects.
	/// </summary>
	static IntPtr id_ctor_Ljava_text_SimpleDateFormat_Ljava_text_SimpleDateFormat_;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/constructor[@name='DateLabelFormatter' and count(parameter)=2 and parameter[1][@type='java.text.SimpleDateFormat'] and parameter[2][@type='java.text.SimpleDateFormat']]"
	[Register (".ctor", "(Ljava/text/SimpleDateFormat;Ljava/text/SimpleDateFormat;)V", "")]
	public unsafe DateLabelFormatter (global::Java.Text.SimpleDateFormat labelFormat, global::Java.Text.SimpleDateFormat cursorLabelFormat)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// The JNI signature shared by the subclass path and the direct path: two
		// java.text.SimpleDateFormat arguments and a void return.
		const string __id = "(Ljava/text/SimpleDateFormat;Ljava/text/SimpleDateFormat;)V";
		// Two slots, in the order the Java signature expects: labelFormat first, then
		// cursorLabelFormat. They live on the stack only for this call.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (labelFormat);
		__args [1] = new JValue (cursorLabelFormat);
		// Same split as the default constructor: a managed subclass gets its own Java type, and
		// this exact type uses the cached constructor id.
		if (GetType () != typeof (DateLabelFormatter)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		if (id_ctor_Ljava_text_SimpleDateFormat_Ljava_text_SimpleDateFormat_ == IntPtr.Zero)
			id_ctor_Ljava_text_SimpleDateFormat_Ljava_text_SimpleDateFormat_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/text/SimpleDateFormat;Ljava/text/SimpleDateFormat;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_text_SimpleDateFormat_Ljava_text_SimpleDateFormat_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_text_SimpleDateFormat_Ljava_text_SimpleDateFormat_, __args);
	}

	/// <summary>
	/// Cached id of the constructor that takes a java.util.Locale and a java.util.TimeZone.
	/// </summary>
	static IntPtr id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/constructor[@name='DateLabelFormatter' and count(parameter)=2 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='java.util.TimeZone']]"
	[Register (".ctor", "(Ljava/util/Locale;Ljava/util/TimeZone;)V", "")]
	public unsafe DateLabelFormatter (global::Java.Util.Locale locale, global::Java.Util.TimeZone timeZone)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "(Ljava/util/Locale;Ljava/util/TimeZone;)V";
		// Slot 0 holds the locale and slot 1 the time zone, matching the order in the signature.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (locale);
		__args [1] = new JValue (timeZone);
		if (GetType () != typeof (DateLabelFormatter)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		if (id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_ == IntPtr.Zero)
			id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Locale;Ljava/util/TimeZone;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_, __args);
	}

	/// <summary>
	/// The delegate handed to the Java runtime for formatCursorLabel. It is built on the first
	/// request and held in a static field, so it stays alive.
	/// </summary>
	static Delegate cb_formatCursorLabel_D;
#pragma warning disable 0169
	/// <summary>
	/// Reached by name through the Register attribute on FormatCursorLabelFormatted, not by any
	/// direct C# call.
	/// </summary>
	static Delegate GetFormatCursorLabel_DHandler ()
	{
		if (cb_formatCursorLabel_D == null)
			cb_formatCursorLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatCursorLabel_D);
		return cb_formatCursorLabel_D;
	}

	/// <summary>
	/// Runs when Java invokes formatCursorLabel on an object with a managed peer. It looks up the
	/// managed instance without taking ownership of the handle, and calls the virtual
	/// FormatCursorLabelFormatted. The result goes back as a new local JNI reference.
	/// </summary>
	static IntPtr n_FormatCursorLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
	{
		global::SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return CharSequence.ToLocalJniHandle (__this.FormatCursorLabelFormatted (dataValue));
	}
#pragma warning restore 0169

	static IntPtr id_formatCursorLabel_D;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("formatCursorLabel", "(D)Ljava/lang/CharSequence;", "GetFormatCursorLabel_DHandler")]
	public virtual unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (double dataValue)
	{
		// The id for the virtual call is resolved once and stored statically.
		if (id_formatCursorLabel_D == IntPtr.Zero)
			id_formatCursorLabel_D = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(D)Ljava/lang/CharSequence;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (dataValue);
		// Example: a managed subclass overrides FormatCursorLabelFormatted and calls base. Its
		// GetType() differs from ThresholdType, so the second branch runs DateLabelFormatter's
		// Java formatCursorLabel non-virtually. A virtual call there would dispatch back into the
		// override and recurse. The non-virtual id is looked up on every such call.
		if (GetType () == ThresholdType)
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatCursorLabel_D, __args), JniHandleOwnership.TransferLocalRef);
		else
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/method[@name='formatCursorLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	public string FormatCursorLabel (double dataValue)
	{
		// Convenience form that returns a managed string: a null result from Java stays null, and
		// any other result is converted with ToString.
		Java.Lang.ICharSequence javaString = FormatCursorLabelFormatted (dataValue);
		return javaString == null ? null : javaString.ToString ();
	}
	/// <summary>
	/// Callback delegate for formatLabel, built and kept the same way as the one for
	/// formatCursorLabel.
	/// </summary>
	static Delegate cb_formatLabel_D;
#pragma warning disable 0169
	static Delegate GetFormatLabel_DHandler ()
	{
		if (cb_formatLabel_D == null)
			cb_formatLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatLabel_D);
		return cb_formatLabel_D;
	}

	/// <summary>
	/// Java entry point for formatLabel. It resolves the managed instance and returns the virtual
	/// method's CharSequence as a local JNI reference.
	/// </summary>
	static IntPtr n_FormatLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
	{
		global::SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (dataValue));
	}
#pragma warning restore 0169

	static IntPtr id_formatLabel_D;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("formatLabel", "(D)Ljava/lang/CharSequence;", "GetFormatLabel_DHandler")]
	public virtual unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (double dataValue)
	{
		if (id_formatLabel_D == IntPtr.Zero)
			id_formatLabel_D = JNIEnv.GetMethodID (class_ref, "formatLabel", "(D)Ljava/lang/CharSequence;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (dataValue);
		// Same dispatch rule as formatCursorLabel: virtual for this exact type, and non-virtual
		// into the Java implementation for managed subclasses.
		if (GetType () == ThresholdType)
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatLabel_D, __args), JniHandleOwnership.TransferLocalRef);
		else
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='double']]"
	public string FormatLabel (double dataValue)
	{
		// Null stays null; other results become managed strings.
		Java.Lang.ICharSequence javaString = FormatLabelFormatted (dataValue);
		return javaString == null ? null : javaString.ToString ();
	}
	static Delegate cb_update_Lcom_scichart_charting_visuals_axes_IDateAxis_;
#pragma warning disable 0169
	static Delegate GetUpdate_Lcom_scichart_charting_visuals_axes_IDateAxis_Handler ()
	{
		if (cb_update_Lcom_scichart_charting_visuals_axes_IDateAxis_ == null)
			cb_update_Lcom_scichart_charting_visuals_axes_IDateAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_scichart_charting_visuals_axes_IDateAxis_);
		return cb_update_Lcom_scichart_charting_visuals_axes_IDateAxis_;
	}

	/// <summary>
	/// Callback for Java's update. Both this object and the axis are looked up as managed wrappers
	/// without taking ownership, then handed to the virtual Update.
	/// </summary>
	static void n_Update_Lcom_scichart_charting_visuals_axes_IDateAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
	{
		global::SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.DateLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::SciChart.Charting.Visuals.Axes.IDateAxis p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IDateAxis> (native_axis, JniHandleOwnership.DoNotTransfer);
		__this.Update (p0);
	}
#pragma warning restore 0169

	static IntPtr id_update_Lcom_scichart_charting_visuals_axes_IDateAxis_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelFormatter']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IDateAxis']]"
	[Register ("update", "(Lcom/scichart/charting/visuals/axes/IDateAxis;)V", "GetUpdate_Lcom_scichart_charting_visuals_axes_IDateAxis_Handler")]
	public virtual unsafe void Update (global::SciChart.Charting.Visuals.Axes.IDateAxis axis)
	{
		if (id_update_Lcom_scichart_charting_visuals_axes_IDateAxis_ == IntPtr.Zero)
			id_update_Lcom_scichart_charting_visuals_axes_IDateAxis_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/charting/visuals/axes/IDateAxis;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (axis);
		// A subclass that calls base reaches the Java update non-virtually, as in the format
		// methods. An exact instance calls virtually.
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_update_Lcom_scichart_charting_visuals_axes_IDateAxis_, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lcom/scichart/charting/visuals/axes/IDateAxis;)V"), __args);
	}

	/// <summary>
	/// Interface form that accepts any Java object. JavaCast converts it to IDateAxis before the
	/// typed Update runs, so interface callers and direct callers share one path.
	/// </summary>
	void global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter.Update (global::Java.Lang.Object axis)
	{
		Update (Java.Interop.JavaObjectExtensions.JavaCast<global::SciChart.Charting.Visuals.Axes.IDateAxis> (axis));
	}

}
}
