/*
 * Exposes a Java scaling transformation class to managed code and lets managed subclasses take
 * part in it. Calls from .NET go out through JNI: each method caches a Java method ID in a static
 * field on first use, packs its arguments into a stack-allocated JValue array and invokes the Java
 * method on Handle. Calls from Java come back through the static n_ methods. Their delegates are
 * built on demand by the Get…Handler methods named in each Register attribute, and they turn the
 * raw JNI pointers into managed objects before calling the virtual or abstract member. Instance
 * methods act on Handle, so a Java object must be attached by one of the constructors before they
 * are used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	[global::Android.Runtime.RegisterAttribute("com/scichart/charting/visuals/animations/ScaleTransformationBase", 
	                                           DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.XSeriesRenderPassData"})]
	public abstract partial class ScaleTransformationBase : global::SciChart.Charting.Visuals.Animations.BaseRenderPassDataTransformation {
		// Holds the Java class reference that JNIEnv.FindClass fills in on the first read of
		// class_ref and reuses afterwards; subclasses keep separate fields of their own.
		static IntPtr java_class_handle;
		// Declared new so that code in this class resolves its own Java class rather than the base
		// class's, while each subclass hides it again with its own.
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleTransformationBase", ref java_class_handle);
			}
		}

		// Names the Java class whose implementation runs when a managed subclass calls down to
		// this class; see the nonvirtual branch in ApplyTransformationOnRenderPassDataChanged,
		// SaveOriginalData and TransformValues.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Compared with GetType() to tell an exact instance of this type, which can call Java
		// virtually, from a managed subclass, which must call this class's Java code nonvirtually.
		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleTransformationBase); }
		}

		// Wraps an existing Java object rather than creating one; transfer says whether this
		// wrapper takes over the given JNI reference.
		protected ScaleTransformationBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached ID of the Java constructor taking a Class and a double; it stays zero until the
		// first direct construction of this exact type.
		static IntPtr id_ctor_Ljava_lang_Class_D;
		[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
		protected unsafe ScaleTransformationBase (global::Java.Lang.Class rpdType, double zeroLine)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Slots follow the signature (Ljava/lang/Class;D)V: slot 0 holds rpdType and slot 1
			// holds zeroLine as a double.
			JValue* __args = stackalloc JValue [2];
			
			JValue __v;
			__v = new JValue (rpdType);
			__args [0] = __v;
			__v = new JValue (zeroLine);
			__args [1] = __v;
			// A managed subclass needs a Java object of its own counterpart type, so that object
			// is created from GetType() by signature instead of through this class's cached
			// constructor ID.
			if (GetType () != typeof (ScaleTransformationBase)) {
				SetHandle (
				    JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;D)V", __args),
				    JniHandleOwnership.TransferLocalRef);
				// Creation is split in two: StartCreateInstance yields the object so SetHandle can
				// attach it, then FinishCreateInstance runs the Java constructor with the same
				// arguments.
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;D)V", __args);
				return;
			}

			// The ID is looked up once and reused, because a JNI method ID stays valid while its
			// class is loaded.
			if (id_ctor_Ljava_lang_Class_D == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_D = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;D)V");
			SetHandle (
			    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_D, __args),
			    JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_D, __args);
		}

		// Only the method ID is cached, not the value, so each read crosses into Java and reflects
		// the current state of the Java object.
		static IntPtr id_getZeroLineCoordinate;
		public unsafe float ZeroLineCoordinate {
			[Register ("getZeroLineCoordinate", "()F", "")]
			get {
				if (id_getZeroLineCoordinate == IntPtr.Zero)
					id_getZeroLineCoordinate = JNIEnv.GetMethodID (class_ref, "getZeroLineCoordinate", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getZeroLineCoordinate);
			}
		}
		// ApplyTransformation is sealed here, so no managed subclass can override it. The call is
		// always a virtual Java call with no nonvirtual fallback, and the empty handler name in
		// Register means Java never routes it back into managed code.
		static IntPtr id_applyTransformation;
		[Register ("applyTransformation", "()V", "")]
		protected sealed override unsafe void ApplyTransformation ()
		{
			if (id_applyTransformation == IntPtr.Zero)
				id_applyTransformation = JNIEnv.GetMethodID (class_ref, "applyTransformation", "()V");
			JNIEnv.CallVoidMethod (Handle, id_applyTransformation);
		}

		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		// Builds the JNI-callable delegate for n_ApplyTransformationInternal_F once and caches it;
		// the Register attribute on ApplyTransformationInternal names this method, which is how
		// Java's applyTransformationInternal reaches the managed override.
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			// DoNotTransfer leaves the JNI reference with the caller, so the lookup returns a
			// wrapper for native__this without taking ownership of it.
			global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		// Abstract, so each concrete managed subclass supplies the body; Java reaches it through
		// the handler above and passes its float unchanged as currentDelta.
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected abstract void ApplyTransformationInternal (float currentDelta);

		static Delegate cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
#pragma warning disable 0169
		static Delegate GetApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_Handler ()
		{
			if (cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ == null)
				cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_);
			return cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		}

		static void n_ApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_valuesToTransform)
		{
			global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The FloatValues argument is wrapped the same way without taking over its reference;
			// a null Java reference gives a null managed value.
			global::SciChart.Core.Model.FloatValues valuesToTransform = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationOnRenderPassDataChanged (valuesToTransform);
		}
#pragma warning restore 0169

		static IntPtr id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		[Register ("applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V", "GetApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void ApplyTransformationOnRenderPassDataChanged (global::SciChart.Core.Model.FloatValues valuesToTransform)
		{
			if (id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID (class_ref, "applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V");
			JValue* __args = stackalloc JValue [1];
			JValue __v;
			__v = new JValue (valuesToTransform);
			__args [0] = __v;
			// An exact instance makes a normal virtual Java call. For a managed subclass, a
			// virtual call would land in its Java counterpart, which calls back into the managed
			// override, so a base call from that override would loop; calling nonvirtually on
			// ThresholdClass runs this class's Java code instead. The nonvirtual method ID is
			// looked up again on every call rather than cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V"), __args);
		}

		static IntPtr id_onAnimationStart_F;
		[Register ("onAnimationStart", "(F)V", "")]
		public sealed override unsafe void OnAnimationStart (float initialValue)
		{
			// Sealed like ApplyTransformation, so the call always dispatches virtually in Java;
			// initialValue is passed as the single float argument.
			if (id_onAnimationStart_F == IntPtr.Zero)
				id_onAnimationStart_F = JNIEnv.GetMethodID (class_ref, "onAnimationStart", "(F)V");
			JValue* __args = stackalloc JValue [1];
			JValue __v;
			__v = new JValue (initialValue);
			__args [0] = __v;
			JNIEnv.CallVoidMethod (Handle, id_onAnimationStart_F, __args);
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
			global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected abstract void PrepareDataToTransformation ();

		static Delegate cb_saveOriginalData;
#pragma warning disable 0169
		static Delegate GetSaveOriginalDataHandler ()
		{
			if (cb_saveOriginalData == null)
				cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
			return cb_saveOriginalData;
		}

		static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's saveOriginalData arrives here and runs the managed SaveOriginalData, which is
			// a subclass override if one exists and otherwise the JNI call below.
			__this.SaveOriginalData ();
		}
#pragma warning restore 0169

		static IntPtr id_saveOriginalData;
		[Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override unsafe void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			// The same virtual or nonvirtual choice as in
			// ApplyTransformationOnRenderPassDataChanged, so a subclass override that calls base
			// does not re-enter itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}

		static Delegate cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
#pragma warning disable 0169
		static Delegate GetTransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Handler ()
		{
			if (cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == null)
				cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr, IntPtr>) n_TransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_);
			return cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		}

		static void n_TransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ (IntPtr jnienv, IntPtr native__this, float currentDelta, IntPtr native_valuesToTransform, IntPtr native_originalCoordinates)
		{
			global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues valuesToTransform = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues originalCoordinates = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_originalCoordinates, JniHandleOwnership.DoNotTransfer);
			// Both FloatValues are wrapped without taking ownership, so a managed override sees
			// the same three values Java supplied.
			__this.TransformValues (currentDelta, valuesToTransform, originalCoordinates);
		}
#pragma warning restore 0169

		static IntPtr id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		[Register ("transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V", "GetTransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void TransformValues (float currentDelta, global::SciChart.Core.Model.FloatValues valuesToTransform, global::SciChart.Core.Model.FloatValues originalCoordinates)
		{
			if (id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID (class_ref, "transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V");
			// Three slots in signature order (F, FloatValues, FloatValues): currentDelta, then
			// valuesToTransform, then originalCoordinates.
			JValue* __args = stackalloc JValue [3];
			JValue __v;
			__v = new JValue (currentDelta);
			__args [0] = __v;
			__v = new JValue (valuesToTransform);
			__args [1] = __v;
			__v = new JValue (originalCoordinates);
			__args [2] = __v;
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V"), __args);
		}

	}
}
