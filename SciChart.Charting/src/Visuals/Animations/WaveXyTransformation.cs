/*
 * Wraps the Java class com.scichart.charting.visuals.animations.WaveXyTransformation, which
 * extends WaveTransformationBase, so that it can be created, used and subclassed from managed
 * code. The constructor passes a Java class object, a double and a float to the Java constructor,
 * and the four protected overrides forward to their Java implementations. Each method has a
 * statically cached method ID, a handler getter and an n_ callback, and the callback lets Java
 * calls on a subclassed object reach a managed override. All four methods pick a virtual or a
 * non-virtual Java call by the same rule.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyTransformation']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/WaveXyTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XyRenderPassData"})]
	public class WaveXyTransformation : global::SciChart.Charting.Visuals.Animations.WaveTransformationBase {
		// Holds this type's Java class reference after FindClass first resolves it, and every
		// instance shares it.
		internal static IntPtr java_class_handle;

		// Hides the base type's class_ref, so the constructor and method IDs in this type are
		// looked up on WaveXyTransformation's own Java class.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/WaveXyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WaveXyTransformation); }
		}

		// Wraps an existing Java object, passing the reference and transfer mode up the base
		// chain.
		protected WaveXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Kept apart from the base types' constructor IDs because a constructor ID belongs to the
		// class it was looked up on.
		static IntPtr id_ctor_Ljava_lang_Class_DF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyTransformation']/constructor[@name='WaveXyTransformation' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='double'] and parameter[3][@type='float']]"
		[Register (".ctor", "(Ljava/lang/Class;DF)V", "")]
		public unsafe WaveXyTransformation (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a non-zero Handle means a Java
			// object is already bound and none is created here.
			if (Handle != IntPtr.Zero)
				return;

			// Slot order must follow (Ljava/lang/Class;DF)V: slot 0 is the Class, slot 1 is
			// zeroLine as a Java double (D), and slot 2 is durationOfStepData as a Java float (F).
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (zeroLine);
			__args [2] = new JValue (durationOfStepData);
			// A managed subclass gets a Java object of the Java type found from GetType(), with
			// the constructor matched by signature, so Java calls on its overridden methods come
			// back to managed code.
			if (GetType () != typeof (WaveXyTransformation)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;DF)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;DF)V", __args);
				return;
			}

			// Otherwise the constructor ID is looked up once on class_ref and reused on later
			// constructions.
			if (id_ctor_Ljava_lang_Class_DF == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_DF = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;DF)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_DF, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_DF, __args);
		}

		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		// The handler named in the Register attribute on ApplyTransformationInternal: it builds
		// the native delegate on first request and then returns the cached one.
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// The entry point for Java calls to applyTransformationInternal. currentDelta arrives as a
		// plain float, so only the this handle needs wrapping.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.WaveXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// Example: a managed class MyWave derives from this type, and its override calls
			// base.ApplyTransformationInternal(0.5f). GetType() is MyWave, not
			// WaveXyTransformation, so the Java method on ThresholdClass is called non-virtually
			// with 0.5. A virtual call would reach MyWave's Java object and come back into the
			// override. On that path the ID is looked up on ThresholdClass at each call rather
			// than read from the static cache.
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
			global::SciChart.Charting.Visuals.Animations.WaveXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The this handle is wrapped without taking ownership, and then the managed
			// DiscardTransformation, possibly a subclass override, runs.
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
		[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// Uses the same virtual or non-virtual choice as ApplyTransformationInternal, with no
			// arguments to pass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_discardTransformation);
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
			global::SciChart.Charting.Visuals.Animations.WaveXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java call to onInternalRenderPassDataChanged reach a managed override of
			// OnInternalRenderPassDataChanged.
			__this.OnInternalRenderPassDataChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// An exact WaveXyTransformation makes a virtual call, and a managed subclass calls the
			// ThresholdClass implementation non-virtually so that a base call from its override
			// does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onInternalRenderPassDataChanged);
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
			global::SciChart.Charting.Visuals.Animations.WaveXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java call to prepareDataToTransformation reach a managed override of
			// PrepareDataToTransformation.
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveXyTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// Uses the same dispatch rule as the other overrides, and the cached ID is used only
			// on the virtual path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

	}
}
