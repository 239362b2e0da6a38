/*
 * Wraps the Java class WaveXyyTransformation, which extends WaveXyTransformation, adding only its
 * own class lookup, threshold members and constructor, while the transformation methods are
 * inherited from WaveXyTransformation.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyyTransformation']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/WaveXyyTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XyyRenderPassData"})]
	public class WaveXyyTransformation : global::SciChart.Charting.Visuals.Animations.WaveXyTransformation {
		internal static IntPtr java_class_handle;

		// Hides WaveXyTransformation.class_ref, so this type's constructor ID is looked up on its
		// own Java class.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/WaveXyyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// With both threshold members redefined, an exact WaveXyyTransformation makes virtual
		// calls in the inherited methods, and a managed subclass calls WaveXyyTransformation's
		// Java methods non-virtually.
		protected override global::System.Type ThresholdType {
			get { return typeof (WaveXyyTransformation); }
		}

		// Wraps an existing Java object, passing the reference up the base chain.
		protected WaveXyyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_DF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyyTransformation']/constructor[@name='WaveXyyTransformation' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='double'] and parameter[3][@type='float']]"
		[Register (".ctor", "(Ljava/lang/Class;DF)V", "")]
		public unsafe WaveXyyTransformation (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor gets a zero handle and creates nothing, so the Java object for
			// a new instance is made only below.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (zeroLine);
			__args [2] = new JValue (durationOfStepData);
			// Uses the same creation path as WaveXyTransformation, but checks against this type,
			// so an exact instance is built through the (Ljava/lang/Class;DF)V constructor of
			// WaveXyyTransformation.
			if (GetType () != typeof (WaveXyyTransformation)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;DF)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;DF)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_DF == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_DF = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;DF)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_DF, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_DF, __args);
		}

	}
}
