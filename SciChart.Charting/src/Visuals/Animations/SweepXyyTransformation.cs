/*
 * Wraps a Java sweep transformation for XYY render pass data, built on SweepXyTransformation. It
 * seals DiscardTransformation, PrepareDataToTransformation and SaveOriginalData, so managed
 * subclasses can no longer replace them. Each of the three caches only a method ID and makes a
 * plain virtual call to the Java method of the same name. The add-value steps and their callbacks
 * are inherited unchanged.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {

	[global::Android.Runtime.RegisterAttribute ("com/scichart/charting/visuals/animations/SweepXyyTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XyyRenderPassData"})]
	public class SweepXyyTransformation : global::SciChart.Charting.Visuals.Animations.SweepXyTransformation
	{
		// Hides the base class's class handle so this wrapper caches the XYY Java class separately
		// from the XY one.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/SweepXyyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SweepXyyTransformation); }
		}

		protected SweepXyyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;)V", "")]
		public unsafe SweepXyyTransformation (global::Java.Lang.Class rpdType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this body runs means the Java object already exists, and nothing
			// more is created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rpdType);
			// A managed subclass is created through its own runtime type; only the exact type uses
			// the cached constructor ID.
			if (GetType () != typeof (SweepXyyTransformation)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		// This ID cache is separate from the base class's, because it is resolved against this
		// class's Java type.
		static IntPtr id_discardTransformation;
		[global::Android.Runtime.Register ("discardTransformation", "()V", "")]
		protected sealed override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// Sealed, so no managed subclass can intercept the call; a virtual Java call with no
			// type check is enough.
			JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
		}

		static IntPtr id_prepareDataToTransformation;
		[global::Android.Runtime.Register ("prepareDataToTransformation", "()V", "")]
		protected sealed override void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// Replaces the base class's two-way dispatch with a single virtual call, since the
			// method can no longer be overridden in managed code.
			JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
		}

		static IntPtr id_saveOriginalData;
		[global::Android.Runtime.Register ("saveOriginalData", "()V", "")]
		protected sealed override void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			// Like the other sealed steps here, this always calls the Java method virtually and
			// registers no callback.
			JNIEnv.CallVoidMethod (Handle, id_saveOriginalData);
		}

	}
}
