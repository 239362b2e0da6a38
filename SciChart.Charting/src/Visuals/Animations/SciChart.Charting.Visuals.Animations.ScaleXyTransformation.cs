/*
 * Exposes the Java XY scaling transformation and makes applyTransformationInternal,
 * discardTransformation, onInternalRenderPassDataChanged and prepareDataToTransformation
 * overridable from managed code. Each follows the pattern in ScaleTransformationBase: Java calls
 * enter through a cached n_ delegate and reach the managed virtual. That virtual's default body
 * calls back into Java, virtually for an exact instance and nonvirtually on ThresholdClass for a
 * managed subclass. Its own class_ref, ThresholdClass and ThresholdType replace the base ones, and
 * ScaleStackedXyTransformation and ScaleXyyTransformation derive from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	[global::Android.Runtime.RegisterAttribute("com/scichart/charting/visuals/animations/ScaleXyTransformation", 
	                                           DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.XyRenderPassData"})]
	public partial class ScaleXyTransformation : global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase {
		// Kept apart from the base class's field, so class_ref here names this Java class and the
		// method IDs below are looked up on it; a Java method ID from a superclass still works on
		// subclass objects.
		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleXyTransformation", ref java_class_handle);
			}
		}

		// Subclasses such as ScaleXyyTransformation override this again, so the nonvirtual
		// fallback targets the Java class of the nearest wrapped type.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Makes the methods inherited from ScaleTransformationBase treat an exact
		// ScaleXyTransformation as the virtual-call case.
		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleXyTransformation); }
		}

		protected ScaleXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_D;
		[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
		public unsafe ScaleXyTransformation (global::Java.Lang.Class rpdType, double zeroLine)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, as in the base constructor.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			
			JValue __v;
			__v = new JValue (rpdType);
			__args [0] = __v;
			__v = new JValue (zeroLine);
			__args [1] = __v;
			// A managed subclass calling this constructor gets a Java object of its own
			// counterpart type; an exact ScaleXyTransformation uses the cached constructor ID.
			if (GetType () != typeof (ScaleXyTransformation)) {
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

		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		// Hides the base handler of the same name; the Register attribute on the override below
		// names it, so Java's call is wrapped as a ScaleXyTransformation.
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Calls the virtual, which runs a managed subclass override when there is one and
		// otherwise the JNI call in ApplyTransformationInternal.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		// Abstract in ScaleTransformationBase; here it gets a default body that runs the Java
		// implementation.
		static IntPtr id_applyTransformationInternal_F;
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			JValue __v;
			__v = new JValue (currentDelta);
			__args [0] = __v;
			// Example: a managed class deriving from ScaleXyTransformation has a GetType()
			// different from ThresholdType, so it takes the nonvirtual call, and its
			// base.ApplyTransformationInternal runs Java's ScaleXyTransformation code instead of
			// re-entering its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyTransformationInternal_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
		}

		static Delegate cb_discardTransformation;
#pragma warning disable 0169
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Wraps native__this without taking ownership and dispatches to the managed
		// DiscardTransformation.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_discardTransformation;
		[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override unsafe void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// The same choice between a virtual and a nonvirtual call, with the nonvirtual method
			// ID looked up on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}

		static Delegate cb_onInternalRenderPassDataChanged;
#pragma warning disable 0169
		static Delegate GetOnInternalRenderPassDataChangedHandler ()
		{
			if (cb_onInternalRenderPassDataChanged == null)
				cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
			return cb_onInternalRenderPassDataChanged;
		}

		static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
		{
			// Routes Java's onInternalRenderPassDataChanged into the managed virtual so a subclass
			// can react to it.
			global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInternalRenderPassDataChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onInternalRenderPassDataChanged;
		[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override unsafe void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// An exact instance calls Java virtually; a managed subclass reaches this class's Java
			// implementation nonvirtually, which avoids a loop when its override calls base.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onInternalRenderPassDataChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}

		static Delegate cb_prepareDataToTransformation;
#pragma warning disable 0169
		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_prepareDataToTransformation;
		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override unsafe void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// Same dispatch rule as the other overridable methods here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

	}
}
