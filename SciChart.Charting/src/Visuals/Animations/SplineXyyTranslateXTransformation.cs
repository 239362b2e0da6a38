/*
 * Lets managed code create an instance of a Java transformation class that works on spline XYY
 * render pass data. The class adds only construction plumbing: a cached reference to its Java
 * class and a constructor taking a render pass data class and a float offset. All other behaviour
 * is inherited from TranslateXTransformation.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {

	[global::Android.Runtime.RegisterAttribute ("com/scichart/charting/visuals/animations/SplineXyyTranslateXTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.SplineXyyRenderPassData"})]
	public class SplineXyyTranslateXTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXTransformation
	{
		// Holds the Java class reference; JNIEnv.FindClass fills it on first lookup through the
		// ref argument and reuses it afterwards, and the new modifier gives this class a cache
		// separate from the base class's.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/SplineXyyTranslateXTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineXyyTranslateXTransformation); }
		}

		protected SplineXyyTranslateXTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_F;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe SplineXyyTranslateXTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (offset);
			// A managed subclass gets its Java object built from its own runtime type, so Java
			// calls can reach its overrides. Only the exact type uses the cached constructor ID.
			if (GetType () != typeof (SplineXyyTranslateXTransformation)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
		}

	}
}
