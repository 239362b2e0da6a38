/*
 * Wraps a Java sweep transformation for XY render pass data on top of
 * BaseRenderPassDataTransformation. Two index-based add-value steps, PrepareDataToTransformation,
 * SaveOriginalData and DiscardTransformation are overridable: each pairs a managed call into Java
 * with a static callback that lets Java run a managed override. ApplyTransformation,
 * OnAnimationStart and OnInternalRenderPassDataChanged are sealed, have no callback, and always
 * make a plain virtual Java call. PrepareDataToTransformation is declared virtual rather than
 * override, so it enters the managed hierarchy at this class. Method IDs and delegates are cached
 * in statics on first use.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {

	[global::Android.Runtime.RegisterAttribute ("com/scichart/charting/visuals/animations/SweepXyTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XyRenderPassData"})]
	public class SweepXyTransformation : global::SciChart.Charting.Visuals.Animations.BaseRenderPassDataTransformation {
		// Holds this class's own Java class reference, hiding the base class's field so
		// SweepXyyTransformation and others keep separate caches.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/SweepXyTransformation", ref java_class_handle);
			}
		}

		// Used by the overridable methods below to decide whether the current object is exactly
		// this type or a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SweepXyTransformation); }
		}

		protected SweepXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;)V", "")]
		public unsafe SweepXyTransformation (global::Java.Lang.Class rpdType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object was created elsewhere, so construction ends
			// without making another.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rpdType);
			// A managed subclass is instantiated through its own runtime type, so Java sees a
			// class whose overridden methods call back into managed code.
			if (GetType () != typeof (SweepXyTransformation)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			// Only the exact type uses this cached (Class) constructor ID; the subclass branch
			// above passes the signature as a string instead.
			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		// Delegate and method ID for the (int, float) add-value step; both stay unset until first
		// needed.
		static Delegate cb_addAdditionalValueToTransformedData_IF;
		static IntPtr id_addAdditionalValueToTransformedData_IF;
#pragma warning disable 0169
		// Referenced by name from the Register attribute on AddAdditionalValueToTransformedData
		// and returns one cached delegate for all calls.
		static Delegate GetAddAdditionalValueToTransformedData_IFHandler ()
		{
			if (cb_addAdditionalValueToTransformedData_IF == null)
				cb_addAdditionalValueToTransformedData_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_AddAdditionalValueToTransformedData_IF);
			return cb_addAdditionalValueToTransformedData_IF;
		}

		// Java passes index and fractionNeeded here unchanged, and they go on to the managed
		// method, which may be a subclass override.
		static void n_AddAdditionalValueToTransformedData_IF (IntPtr jnienv, IntPtr native__this, int index, float fractionNeeded)
		{
			global::SciChart.Charting.Visuals.Animations.SweepXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SweepXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddAdditionalValueToTransformedData (index, fractionNeeded);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addAdditionalValueToTransformedData", "(IF)V", "GetAddAdditionalValueToTransformedData_IFHandler")]
		protected virtual unsafe void AddAdditionalValueToTransformedData (int index, float fractionNeeded)
		{
			if (id_addAdditionalValueToTransformedData_IF == IntPtr.Zero)
				id_addAdditionalValueToTransformedData_IF = JNIEnv.GetMethodID (class_ref, "addAdditionalValueToTransformedData", "(IF)V");
			// The arguments are packed in the order the (IF)V signature requires: the int index
			// first, then the float fraction.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (index);
			__args [1] = new JValue (fractionNeeded);
			// An exact-type instance gets a virtual Java call. A subclass instance gets a
			// nonvirtual call to this class's Java method, so an override that calls base reaches
			// the Java code rather than itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addAdditionalValueToTransformedData_IF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addAdditionalValueToTransformedData", "(IF)V"), __args);
		}

		// Delegate and method ID for the single-index add-value step, filled lazily like the
		// others.
		static Delegate cb_addValueToTransformedData_I;
		static IntPtr id_addValueToTransformedData_I;
#pragma warning disable 0169
		static Delegate GetAddValueToTransformedData_IHandler ()
		{
			if (cb_addValueToTransformedData_I == null)
				cb_addValueToTransformedData_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AddValueToTransformedData_I);
			return cb_addValueToTransformedData_I;
		}

		// Routes a Java call with one int index to the managed AddValueToTransformedData of the
		// resolved wrapper.
		static void n_AddValueToTransformedData_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::SciChart.Charting.Visuals.Animations.SweepXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SweepXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddValueToTransformedData (index);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addValueToTransformedData", "(I)V", "GetAddValueToTransformedData_IHandler")]
		protected virtual unsafe void AddValueToTransformedData (int index)
		{
			if (id_addValueToTransformedData_I == IntPtr.Zero)
				id_addValueToTransformedData_I = JNIEnv.GetMethodID (class_ref, "addValueToTransformedData", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (index);
			// The same dispatch rule as the (IF) variant; the nonvirtual branch looks its ID up on
			// ThresholdClass at each call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addValueToTransformedData_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValueToTransformedData", "(I)V"), __args);
		}


		// Only a method ID is cached here: the method is sealed, so no managed override exists and
		// no callback delegate is registered.
		static IntPtr id_applyTransformation;
		[global::Android.Runtime.Register ("applyTransformation", "()V", "")]
		protected sealed override void ApplyTransformation ()
		{
			if (id_applyTransformation == IntPtr.Zero)
				id_applyTransformation = JNIEnv.GetMethodID (class_ref, "applyTransformation", "()V");
			// Always a virtual call, since no managed subclass can replace this method and
			// recursion through a managed override cannot arise.
			JNIEnv.CallVoidMethod (Handle, id_applyTransformation);
		}

		// Callback cache for DiscardTransformation, which this class keeps overridable.
		static Delegate cb_discardTransformation;
		static IntPtr id_discardTransformation;
#pragma warning disable 0169
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Lets Java run a managed DiscardTransformation override, resolving the wrapper without
		// taking ownership.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SweepXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SweepXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// The virtual branch uses the cached ID. The subclass branch calls this class's Java
			// implementation nonvirtually through ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}


		// OnAnimationStart is public and sealed, so like ApplyTransformation it caches only an ID
		// and has no callback.
		static IntPtr id_onAnimationStart_F;
		[global::Android.Runtime.Register ("onAnimationStart", "(F)V", "")]
		public sealed override unsafe void OnAnimationStart (float initialValue)
		{
			if (id_onAnimationStart_F == IntPtr.Zero)
				id_onAnimationStart_F = JNIEnv.GetMethodID (class_ref, "onAnimationStart", "(F)V");
			// The single float initialValue is passed through unchanged to the Java method.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (initialValue);
			JNIEnv.CallVoidMethod (Handle, id_onAnimationStart_F, __args);
		}

		// This method is sealed here as well, so the Java call below is always virtual and needs
		// no type check.
		static IntPtr id_onInternalRenderPassDataChanged;
		[global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "")]
		protected sealed override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onInternalRenderPassDataChanged);
		}

		// Callback cache for PrepareDataToTransformation, which becomes overridable at this class.
		static Delegate cb_prepareDataToTransformation;
		static IntPtr id_prepareDataToTransformation;
#pragma warning disable 0169
		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SweepXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SweepXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		// Declared virtual rather than override, so managed subclasses override this member; its
		// Register handler lets Java call back into them.
		[global::Android.Runtime.Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected virtual void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

		// Callback cache for SaveOriginalData, which remains overridable here.
		static Delegate cb_saveOriginalData;
		static IntPtr id_saveOriginalData;
#pragma warning disable 0169
		static Delegate GetSaveOriginalDataHandler ()
		{
			if (cb_saveOriginalData == null)
				cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
			return cb_saveOriginalData;
		}

		// Java reaches a managed SaveOriginalData override through this callback, using the
		// borrowed wrapper for the Java object.
		static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.SweepXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.SweepXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveOriginalData ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			// The same exact-type versus subclass dispatch as the other overridable steps in this
			// class.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}

	}
}
