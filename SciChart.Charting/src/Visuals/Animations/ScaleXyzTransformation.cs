/*
 * Wraps a Java scale transformation for render pass data that carries Z values, reaching it over
 * JNI and building on the XY scale binding. The Java class reference and constructor method ID are
 * each looked up on first use and then cached in static fields. The public constructor creates the
 * Java object only when no peer exists yet.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleXyzTransformation']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/ScaleXyzTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XyzRenderPassData"})]
	public class ScaleXyzTransformation : global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation {
		// Filled through the ref argument the first time class_ref is read, then reused.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleXyzTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
    
		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleXyzTransformation); }
		}

		// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		// of it.
		protected ScaleXyzTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Constructor method ID for signature (Class, double), resolved once on first direct
		// construction.
		static IntPtr id_ctor_Ljava_lang_Class_D;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleXyzTransformation']/constructor[@name='ScaleXyzTransformation' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='double']]"
		[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
		public unsafe ScaleXyzTransformation (global::Java.Lang.Class rpdType, double zeroLine) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Argument order must match the signature: the class first, then the zero line as a
			// double.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (zeroLine);
			// A managed subclass needs its own Java type, so creation goes by runtime type and
			// signature instead of this class's cached method ID.
			if (GetType () != typeof (ScaleXyzTransformation)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;D)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;D)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_D == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_D = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;D)V");
			// TransferLocalRef hands the new local reference to this wrapper.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_D, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_D, __args);
		}
	}
}
