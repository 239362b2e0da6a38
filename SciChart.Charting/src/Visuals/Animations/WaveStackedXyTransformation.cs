/*
 * Exposes the Java class WaveStackedXyTransformation, a WaveXyTransformation whose type parameter
 * is bound to StackedSeriesRenderPassData, to managed code. It adds only construction and its own
 * class lookup, and all transformation methods are inherited. ThresholdType and ThresholdClass
 * report this class to any override that compares them with the runtime type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveStackedXyTransformation']"
	[Register ("com/scichart/charting/visuals/animations/WaveStackedXyTransformation", DoNotGenerateAcw=true)]
	[JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.StackedSeriesRenderPassData"})]
	public class WaveStackedXyTransformation : global::SciChart.Charting.Visuals.Animations.WaveXyTransformation {


		// Kept apart from the parent's cached class, so calls pinned to ThresholdClass reach this
		// Java class's implementations.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/WaveStackedXyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WaveStackedXyTransformation); }
		}

		// Wraps an existing Java object when one crosses into managed code.
		protected WaveStackedXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_DF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveStackedXyTransformation']/constructor[@name='WaveStackedXyTransformation' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='double'] and parameter[3][@type='float']]"
		[Register (".ctor", "(Ljava/lang/Class;DF)V", "")]
		public unsafe WaveStackedXyTransformation (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The parent received IntPtr.Zero, so no Java object exists yet unless a peer is
			// already attached; in that case nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (zeroLine);
			__args [2] = new JValue (durationOfStepData);
			// For a managed subclass, the Java object comes from the runtime type so the
			// subclass's counterpart is built; the cached constructor ID would create the wrong
			// class.
			if (GetType () != typeof (WaveStackedXyTransformation)) {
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
