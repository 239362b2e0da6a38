/*
 * Wraps a Java transformation class for spline XYY render pass data and exposes five protected
 * steps that managed subclasses may override. Each step has two halves. The managed method invokes
 * the Java method of the same name. A static n_ callback, found through the handler named in its
 * Register attribute, lets Java run the managed override. Method IDs and callback delegates live
 * in static fields and are looked up once on first use.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {

	[global::Android.Runtime.RegisterAttribute ("com/scichart/charting/visuals/animations/SplineXyyTranslateYTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.SplineXyyRenderPassData"})]
	public class SplineXyyTranslateYTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXyTransformationBase
	{
		// Holds this class's own Java class reference, hiding the base field so the two wrappers
		// never share a cache; FindClass fills it on first access.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/SplineXyyTranslateYTransformation", ref java_class_handle);
			}
		}

		// Names this class as the owner of the bindings below; each method compares GetType() with
		// ThresholdType to choose virtual or nonvirtual dispatch.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SplineXyyTranslateYTransformation); }
		}

		protected SplineXyyTranslateYTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_F;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe SplineXyyTranslateYTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set, for example by a subclass or an activation path, means the
			// Java object exists, and the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (offset);
			// For a managed subclass, the Java instance is created from the subclass's runtime
			// type so Java-side calls are routed to its overrides. The (Class, float) signature is
			// passed by string in this case.
			if (GetType () != typeof (SplineXyyTranslateYTransformation)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
				return;
			}

			// The constructor ID is fetched only for the exact type and cached for later
			// constructions with the same signature.
			if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
		}

		// The callback delegate is created on first request by the handler below and reused for
		// every later Java-to-managed call.
		static Delegate cb_applyTransformationInternal_F;
		static IntPtr id_applyTransformationInternal_F;
#pragma warning disable 0169
		// Named in the Register attribute of ApplyTransformationInternal. It returns the same
		// cached delegate on every call.
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Entry point from Java. It finds the managed wrapper for the Java object without taking
		// ownership of the reference, then runs the managed virtual method, which reaches a
		// subclass override when one exists.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			// The ID is resolved against this class's Java type and cached for the virtual branch
			// below.
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// For the exact type, a virtual Java call is made. For a managed subclass, the call is
			// nonvirtual on ThresholdClass, so a base call from an override runs the Java
			// implementation instead of calling back into the override again. That branch looks up
			// the ID on each call, because the cache belongs to class_ref.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyTransformationInternal_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
		}

		// This cache pair follows the same pattern as the one for applyTransformationInternal, but
		// for a method taking no arguments.
		static Delegate cb_discardTransformation;
		static IntPtr id_discardTransformation;
#pragma warning disable 0169
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Same resolution as the other callbacks: the Java object's managed wrapper is fetched
		// without ownership transfer, and its DiscardTransformation runs.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		// With no arguments, no JValue buffer is needed; dispatch follows the same exact-type
		// versus subclass rule as ApplyTransformationInternal.
		[global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}

		static Delegate cb_onInternalRenderPassDataChanged;
		static IntPtr id_onInternalRenderPassDataChanged;
#pragma warning disable 0169
		static Delegate GetOnInternalRenderPassDataChangedHandler ()
		{
			if (cb_onInternalRenderPassDataChanged == null)
				cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
			return cb_onInternalRenderPassDataChanged;
		}

		// Runs the managed OnInternalRenderPassDataChanged when Java invokes it on an instance
		// whose managed type overrides it.
		static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInternalRenderPassDataChanged ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// A virtual call only for the exact type; otherwise this class's Java implementation
			// is called nonvirtually, so a subclass override that calls base does not loop.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onInternalRenderPassDataChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}

		static Delegate cb_prepareDataToTransformation;
		static IntPtr id_prepareDataToTransformation;
#pragma warning disable 0169
		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		// Java calls into managed PrepareDataToTransformation through here, using the delegate
		// returned by GetPrepareDataToTransformationHandler.
		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// The same two-way dispatch as the other steps; the nonvirtual branch resolves the ID
			// on ThresholdClass at each call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

		static Delegate cb_saveOriginalData;
		static IntPtr id_saveOriginalData;
#pragma warning disable 0169
		static Delegate GetSaveOriginalDataHandler ()
		{
			if (cb_saveOriginalData == null)
				cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
			return cb_saveOriginalData;
		}

		// Lets Java reach a managed SaveOriginalData override; the wrapper is borrowed, not owned,
		// for the duration of the call.
		static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SplineXyyTranslateYTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveOriginalData ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			// An exact-type instance calls the Java method virtually; a subclass instance calls
			// this class's Java implementation nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}

	}
}
