/*
 * Exposes the Java stacked variant of the XY scaling transformation; it adds only its own Java
 * class identity and a public constructor, and inherits every transformation method from
 * ScaleXyTransformation. Because ThresholdClass and ThresholdType are overridden here, the
 * inherited methods make a virtual Java call for an exact instance and use this Java class's
 * implementation for managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	[global::Android.Runtime.RegisterAttribute("com/scichart/charting/visuals/animations/ScaleStackedXyTransformation", 
	                                           DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.StackedSeriesRenderPassData"})]
	public partial class ScaleStackedXyTransformation : global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation {
		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Caches this class's own Java class in java_class_handle, separate from the
				// caches of its base classes.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleStackedXyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleStackedXyTransformation); }
		}

		protected ScaleStackedXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_D;
		[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
		public unsafe ScaleStackedXyTransformation (global::Java.Lang.Class rpdType, double zeroLine)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			
			JValue __v;
			__v = new JValue (rpdType);
			__args [0] = __v;
			__v = new JValue (zeroLine);
			__args [1] = __v;
			// A managed subclass gets a Java object of its own counterpart type, created by
			// signature; an exact instance uses this class's cached constructor ID.
			if (GetType () != typeof (ScaleStackedXyTransformation)) {
				SetHandle (
				    JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;D)V", __args),
				    JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;D)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_D == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_D = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;D)V");
			SetHandle (
			    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_D, __args),
			    JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_D, __args);
		}

	}
}
