/*
 * Lets a Java object whose class extends ScaleTransformationBase be used from managed code when no
 * managed subclass wraps it. It fills in the members left to subclasses by forwarding each one to
 * the Java method with a plain virtual call, so the Java object's own implementation runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	[global::Android.Runtime.RegisterAttribute("com/scichart/charting/visuals/animations/ScaleTransformationBase", DoNotGenerateAcw=true)]
	internal partial class ScaleTransformationBaseInvoker : global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase {

		/// <summary>
		/// Wraps an existing Java object only; this type has no constructor that creates one.
		/// </summary>
		public ScaleTransformationBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() match ThresholdType, so the methods
		/// inherited from ScaleTransformationBase take their virtual-call branch for wrapped
		/// objects.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleTransformationBaseInvoker); }
		}

		/// <summary>
		/// class_ref here is the one inherited from ScaleTransformationBase, so the ID comes from
		/// that Java class, and virtual dispatch then picks the object's own override.
		/// </summary>
		static IntPtr id_applyTransformationInternal_F;
		[global::Android.Runtime.Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			JNIEnv.CallVoidMethod (Handle, id_applyTransformationInternal_F, __args);
		}

		static IntPtr id_prepareDataToTransformation;
		[global::Android.Runtime.Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override unsafe void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
		}

		/// <summary>
		/// Forwards unconditionally with a virtual call; there is no nonvirtual branch because the
		/// invoker is never subclassed from managed code.
		/// </summary>
		static IntPtr id_discardTransformation;
		[global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override unsafe void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
		}

		static IntPtr id_onInternalRenderPassDataChanged;
		[global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override unsafe void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onInternalRenderPassDataChanged);
		}

	}
}
