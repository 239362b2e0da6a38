/*
 * Binds the Java date label provider, a FormatterLabelProviderBase whose label text comes from an
 * ILabelFormatter. It adds only its own class binding and two constructors: one calls the Java
 * no-argument constructor, and the other passes a formatter object, such as a DateLabelFormatter,
 * to Java. Formatting calls are inherited from the base class.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.LabelProviders {

/// <summary>
/// ThresholdClass and ThresholdType below point at this type. Inherited format methods therefore
/// call into Java non-virtually only for managed subclasses of DateLabelProvider.
/// </summary>
[Register ("com/scichart/charting/numerics/labelProviders/DateLabelProvider", DoNotGenerateAcw=true)]
public class DateLabelProvider : global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase {

	internal static new IntPtr java_class_handle;
	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/DateLabelProvider", ref java_class_handle);
		}
	}

	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (DateLabelProvider); }
	}

	/// <summary>
	/// Wraps an existing Java handle without creating a new Java object.
	/// </summary>
	protected DateLabelProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached id of the Java no-argument constructor.
	/// </summary>
	static IntPtr id_ctor;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelProvider']/constructor[@name='DateLabelProvider' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public DateLabelProvider ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// An already bound peer is kept; no second Java object is made.
		if (Handle != IntPtr.Zero)
			return;

		// A managed subclass is created as its own Java type, so Java can call its overrides.
		if (GetType () != typeof (DateLabelProvider)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
			return;
		}

		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Cached id of the constructor that takes one ILabelFormatter.
	/// </summary>
	static IntPtr id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='DateLabelProvider']/constructor[@name='DateLabelProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.labelProviders.ILabelFormatter']]"
	[Register (".ctor", "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", "")]
	public unsafe DateLabelProvider (global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter labelFormatter)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V";
		JValue* __args = stackalloc JValue [1];
		// The formatter goes to Java as a reference in the single argument slot.
		__args [0] = new JValue (labelFormatter);
		// Same subclass split as the default constructor.
		if (GetType () != typeof (DateLabelProvider)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), __id, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
			return;
		}

		if (id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ == IntPtr.Zero)
			id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args);
	}

}
}
