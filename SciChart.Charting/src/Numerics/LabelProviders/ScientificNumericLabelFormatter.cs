/*
 * Wraps a Java scientific-notation numeric label formatter, adding a constructor that takes a
 * normalized flag and inheriting formatting and update calls from SimpleNumericLabelFormatter. Its
 * own ThresholdClass and ThresholdType make those inherited calls target this Java class.
 */
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Visuals.Axes;
using System;
using SciChart.Charting.Numerics.LabelProviders;
using Java.Lang;

namespace SciChart.Charting.Numerics.LabelProviders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='ScientificNumericLabelFormatter']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/labelProviders/ScientificNumericLabelFormatter", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {
		"T extends com.scichart.charting.visuals.axes.IAxisCore"})]
	public class ScientificNumericLabelFormatter : global::SciChart.Charting.Numerics.LabelProviders.SimpleNumericLabelFormatter {
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/labelProviders/ScientificNumericLabelFormatter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Inherited wrapper methods compare GetType() with this. An exact
		// ScientificNumericLabelFormatter therefore calls Java virtually, while a managed subclass
		// calls nonvirtually on ThresholdClass, which is this class's Java type.
		protected override global::System.Type ThresholdType {
			get { return typeof (ScientificNumericLabelFormatter); }
		}

		// Wraps an existing Java handle under the given ownership.
		protected ScientificNumericLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached ID of the Java constructor taking one boolean.
		static IntPtr id_ctor_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.labelProviders']/class[@name='ScientificNumericLabelFormatter']/constructor[@name='ScientificNumericLabelFormatter' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe ScientificNumericLabelFormatter (bool normalized) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java made the object and this wrapper was attached afterwards.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			// The bool is passed as a Java boolean, matching the (Z)V signature; for example, true
			// reaches the constructor as a Java boolean true.
			__args [0] = new JValue (normalized);
			// A managed subclass gets an instance of its own Java type, located by the same (Z)V
			// signature.
			if (GetType () != typeof (ScientificNumericLabelFormatter)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Z)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Z)V", __args);
				return;
			}

			if (id_ctor_Z == IntPtr.Zero)
				id_ctor_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Z)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Z, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Z, __args);
		}

	}
}
