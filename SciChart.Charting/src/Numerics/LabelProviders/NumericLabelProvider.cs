/*
 * Exposes a Java numeric label provider to .NET, built either with no arguments or around a
 * supplied ILabelFormatter. Each constructor creates the matching Java object once: for a managed
 * subclass through the subclass's own Java type, otherwise through this class's cached constructor
 * ID. All other behaviour is inherited from FormatterLabelProviderBase.
 */
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Visuals.Axes;
using System;
using SciChart.Charting.Numerics.LabelProviders;

namespace SciChart.Charting.Numerics.LabelProviders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/NumericLabelProvider", DoNotGenerateAcw=true)]
	public class NumericLabelProvider : global::SciChart.Charting.Numerics.LabelProviders.FormatterLabelProviderBase {
		/// <summary>
		/// Java class handle cache, kept apart from the base class's field so each class resolves
		/// its own Java name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/NumericLabelProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() by inherited wrapper methods to choose virtual or nonvirtual JNI
		/// dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NumericLabelProvider); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one.
		/// </summary>
		protected NumericLabelProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelProvider']/constructor[@name='NumericLabelProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public NumericLabelProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first, so creation must not run
			// again.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java type, so the constructor is
			// found from GetType() by signature.
			if (GetType () != typeof (NumericLabelProvider)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is looked up once and reused by later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}


		/// <summary>
		/// Separate cached ID for the constructor that takes an ILabelFormatter.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='NumericLabelProvider']/constructor[@name='NumericLabelProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.labelProviders.ILabelFormatter']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", "")]
		public unsafe NumericLabelProvider (global::SciChart.Charting.Numerics.LabelProviders.ILabelFormatter labelFormatter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The JValue carries labelFormatter's Java handle as the single argument; it is built
			// before the type check because both creation paths pass it.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (labelFormatter);
			// The signature string picks the ILabelFormatter constructor of the subclass's Java
			// type, and the same argument block goes to both the start and finish steps.
			if (GetType () != typeof (NumericLabelProvider)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V", __args);
				return;
			}

			if (id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/numerics/labelProviders/ILabelFormatter;)V");
			// Takes over the local reference from creation, so the wrapper holds the object beyond
			// this call.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_numerics_labelProviders_ILabelFormatter_, __args);
		}

	}
}
