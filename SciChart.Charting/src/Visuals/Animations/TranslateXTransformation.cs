/*
 * Exposes a Java transformation that shifts render pass data along X as a managed peer, forwarding
 * each call over JNI. Each Java method is backed by three parts. A cached method ID is used when
 * managed code calls into Java. A static n_ callback is invoked by Java; it finds the managed peer
 * for the Java object and calls its virtual method. A Get...Handler method builds and caches the
 * delegate for that callback and is named in the Register attribute. Together these let a managed
 * subclass override the protected methods and have calls made from Java reach those overrides.
 */
namespace SciChart.Charting.Visuals.Animations
{
	using System;
	using Android.Runtime;
	using Java.Interop;


	/// <summary>
	/// Moves Render Pass Data points by X coordinate.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/TranslateXTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XSeriesRenderPassData"})]
	public class TranslateXTransformation : global::SciChart.Charting.Visuals.Animations.BaseRenderPassDataTransformation {

		// Hides the base class's handle so this class keeps its own Java class reference, which
		// FindClass fills in on the first read of class_ref.
		internal new static IntPtr java_class_handle;
		// Resolves the Java class lazily; once java_class_handle is set, later reads return it
		// instead of searching again.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/TranslateXTransformation", ref java_class_handle);
			}
		}

		// Each wrapper method compares ThresholdType with the runtime type to choose between a
		// virtual and a nonvirtual JNI call; ThresholdClass is the Java class used for the
		// nonvirtual one.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TranslateXTransformation); }
		}

		// Used when the runtime wraps an already existing Java object; transfer tells the peer
		// whether it takes over the given reference.
		protected TranslateXTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Constructor method ID, looked up on the first construction of this exact type and reused
		// afterwards.
		static IntPtr id_ctor_Ljava_lang_Class_F;
		// Creates the Java object with rpdType and offset as its two constructor arguments; offset
		// can only be read back later through Offset, since no setter is exposed.
		[Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe TranslateXTransformation (global::Java.Lang.Class rpdType, float offset)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The arguments only need to live during the two create calls below, so a stack buffer
			// is enough.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (offset);
			// For a managed subclass the Java object is created from the subclass's own type, so
			// that Java calls to overridden methods come back to the managed overrides; the
			// constructor is then found by signature, because the cached ID belongs to this class
			// only.
			if (GetType () != typeof (TranslateXTransformation)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
				return;
			}

			// Exact type: the constructor ID of this Java class is fetched once and cached.
			if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
			// Start allocates the object and sets the handle on this peer before Finish runs the
			// Java constructor, so any callback made during construction already finds its managed
			// peer; TransferLocalRef hands the local reference over to the peer.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
		}

		// Method ID for the offset getter, cached after the first read.
		static IntPtr id_getOffset;
		// Read-only; every access asks the Java object again, so the value is never held on the
		// managed side.
		public unsafe float Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='getOffset' and count(parameter)=0]"
			[Register ("getOffset", "()F", "")]
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()F");
				return JNIEnv.CallFloatMethod  (Handle, id_getOffset);
			}
		}

		// Cached callback delegate; the Register attribute on ApplyTransformation names
		// GetApplyTransformationHandler, which builds it on first request.
		static Delegate cb_applyTransformation;
#pragma warning disable 0169
		static Delegate GetApplyTransformationHandler ()
		{
			if (cb_applyTransformation == null)
				cb_applyTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ApplyTransformation);
			return cb_applyTransformation;
		}

		// Java entry point: maps the Java this reference to its managed peer without taking
		// ownership and calls the virtual ApplyTransformation, so a managed override runs if one
		// exists.
		static void n_ApplyTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_applyTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='applyTransformation' and count(parameter)=0]"
		[Register ("applyTransformation", "()V", "GetApplyTransformationHandler")]
		protected override void ApplyTransformation ()
		{
			// When the runtime type is exactly this class, a normal virtual call lets Java
			// dispatch. For a managed subclass a virtual call would land in the subclass's Java
			// override, which calls back into the managed override and recurses. The call is
			// therefore made nonvirtually to this class's Java body, which is what a base call
			// from an override needs.
			if (id_applyTransformation == IntPtr.Zero)
				id_applyTransformation = JNIEnv.GetMethodID (class_ref, "applyTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformation", "()V"));
		}

		// Delegate cache for the float-taking callback; its Action signature adds the float after
		// the environment and this pointers.
		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// currentDelta arrives as a plain float and is passed on unchanged; only object arguments
		// need a peer lookup.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected virtual unsafe void ApplyTransformationInternal (float currentDelta)
		{
			// Declared virtual rather than override, so the managed slot for this Java method
			// begins in this class.
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			// A single JValue carries currentDelta, matching the (F)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyTransformationInternal_F, __args);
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

		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			// Same pattern as the other callbacks: the peer is looked up without taking ownership,
			// then the virtual method is called.
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
		[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// Uses the same dispatch rule as ApplyTransformation, to avoid recursion when a
			// subclass overrides this method.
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
			// Reached when Java calls this method on an object whose managed peer may override it.
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInternalRenderPassDataChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// Same virtual-or-nonvirtual choice based on ThresholdType.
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
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		// Declared virtual here, so subclasses of this class can override it.
		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected virtual void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// For a subclass, the method ID is looked up on ThresholdClass at each call instead of
			// using the cached ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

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
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveOriginalData ();
		}
#pragma warning restore 0169

		static IntPtr id_saveOriginalData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='saveOriginalData' and count(parameter)=0]"
		[Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			// Same dispatch rule: a virtual call for the exact type, a nonvirtual call into this
			// class's Java body for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}

		// The callback for transformValues takes a float and an object reference, so its delegate
		// type has four parameters.
		static Delegate cb_transformValues_FLcom_scichart_core_model_FloatValues_;
#pragma warning disable 0169
		static Delegate GetTransformValues_FLcom_scichart_core_model_FloatValues_Handler ()
		{
			if (cb_transformValues_FLcom_scichart_core_model_FloatValues_ == null)
				cb_transformValues_FLcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr>) n_TransformValues_FLcom_scichart_core_model_FloatValues_);
			return cb_transformValues_FLcom_scichart_core_model_FloatValues_;
		}

		static void n_TransformValues_FLcom_scichart_core_model_FloatValues_ (IntPtr jnienv, IntPtr native__this, float currentDelta, IntPtr native_valuesToTransform)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateXTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The FloatValues reference is wrapped without taking ownership, so the Java caller
			// keeps the reference and the override receives a peer for the same Java object.
			global::SciChart.Core.Model.FloatValues valuesToTransform = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			__this.TransformValues (currentDelta, valuesToTransform);
		}
#pragma warning restore 0169

		static IntPtr id_transformValues_FLcom_scichart_core_model_FloatValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXTransformation']/method[@name='transformValues' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='com.scichart.core.model.FloatValues']]"
		[Register ("transformValues", "(FLcom/scichart/core/model/FloatValues;)V", "GetTransformValues_FLcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void TransformValues (float currentDelta, global::SciChart.Core.Model.FloatValues valuesToTransform)
		{
			// Method ID for transformValues, cached after the first managed call.
			if (id_transformValues_FLcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_transformValues_FLcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID (class_ref, "transformValues", "(FLcom/scichart/core/model/FloatValues;)V");
			// Arguments are filled in Java parameter order, the float first and then the
			// FloatValues reference, to match the (FLcom/scichart/core/model/FloatValues;)V
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (currentDelta);
			__args [1] = new JValue (valuesToTransform);
			// The nonvirtual branch for subclasses passes the same argument buffer as the virtual
			// branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_transformValues_FLcom_scichart_core_model_FloatValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transformValues", "(FLcom/scichart/core/model/FloatValues;)V"), __args);
		}
	}
}
