/*
 * Exposes the Java XYY variant of the XY scaling transformation; like the stacked variant, it
 * contributes only its Java class identity and a public constructor. The transformation methods
 * come from ScaleXyTransformation, and because ThresholdClass and ThresholdType point at this
 * class, those methods call Java virtually for an exact instance and nonvirtually into this Java
 * class for a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	[global::Android.Runtime.RegisterAttribute("com/scichart/charting/visuals/animations/ScaleXyyTransformation", 
	                                           DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.XyyRenderPassData"})]
	public partial class ScaleXyyTransformation : global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation {
		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleXyyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// An exact ScaleXyyTransformation therefore matches GetType() in the inherited methods
			// and takes the virtual-call branch.
			get { return typeof (ScaleXyyTransformation); }
		}

		protected ScaleXyyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_D;
		[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
		public unsafe ScaleXyyTransformation (global::Java.Lang.Class rpdType, double zeroLine)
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
			if (GetType () != typeof (ScaleXyyTransformation)) {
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
