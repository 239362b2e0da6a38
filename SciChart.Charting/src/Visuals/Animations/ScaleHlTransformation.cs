/*
 * Exposes the Java scale transformation for high-low render-pass data to managed code and lets
 * managed subclasses override its steps. Construction either builds a Java peer of the managed
 * subclass type or calls the Java constructor directly. rpdType is the Java class of the
 * render-pass data, bounded by HlRenderPassData. When managed code calls a protected step, the
 * Java method is invoked virtually for this exact type and non-virtually for subclasses. When Java
 * calls a step, the handler named in its Register attribute routes it to an n_ method that calls
 * the managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations;

// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleHlTransformation']"
[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/ScaleHlTransformation", DoNotGenerateAcw=true)]
[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.HlRenderPassData"})]
public class ScaleHlTransformation : ScaleTransformationBase {

	// Hides the base's class handle so this type caches its own Java class. It is filled by the
	// first read of class_ref.
	internal new static IntPtr java_class_handle;
	// FindClass with a ref field resolves the class on the first read and returns the stored
	// handle afterwards.
	internal static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleHlTransformation", ref java_class_handle);
		}
	}

	// Together with ThresholdType, this sets the dispatch rule. Calls from an object whose type
	// equals ThresholdType go through Java virtually, and calls from other types go to this
	// class's Java method non-virtually.
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (ScaleHlTransformation); }
	}

	// Wraps a Java object that already exists; no Java constructor runs.
	protected ScaleHlTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Constructor method ID shared by all instances and resolved on first use.
	static IntPtr id_ctor_Ljava_lang_Class_;

	[Register (".ctor", "(Ljava/lang/Class;)V", "")]
	public unsafe ScaleHlTransformation (global::Java.Lang.Class rpdType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call passes a zero handle. A nonzero Handle here therefore means the peer
		// already exists, and no second Java object is created.
		if (Handle != IntPtr.Zero)
			return;

		// The argument array sits on the stack and is read by both creation paths below.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (rpdType);
		// A managed subclass needs a Java instance of its own peer class so that Java calls reach
		// its overrides. The instance is created from the managed type and the signature string.
		// SetHandle stores it before FinishCreateInstance runs the Java constructor.
		if (GetType () != typeof (ScaleHlTransformation)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
			return;
		}

		// The exact type creates an instance of this Java class using the cached constructor ID.
		// TransferLocalRef hands the new local reference to this wrapper.
		if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
			id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
	}

	// Separate ID for the overload that also takes zeroLine, because its JNI signature
	// (Ljava/lang/Class;D)V differs.
	static IntPtr id_ctor_Ljava_lang_Class_D;

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleHlTransformation']/constructor[@name='ScaleHlTransformation' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;? extends com.scichart.charting.visuals.renderableSeries.data.HlRenderPassData&gt;'] and parameter[2][@type='double']]"
	[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
	public unsafe ScaleHlTransformation (global::Java.Lang.Class rpdType, double zeroLine) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Same two creation paths as the one-argument constructor, with a two-slot array ordered
		// as in the signature: the class first, then the double.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (rpdType);
		__args [1] = new JValue (zeroLine);
		if (GetType () != typeof (ScaleHlTransformation)) {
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

	static Delegate? cb_applyTransformationInternal_F;
#pragma warning disable 0169
	static Delegate GetApplyTransformationInternal_FHandler ()
	{
		if (cb_applyTransformationInternal_F is null)
			cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
		return cb_applyTransformationInternal_F;
	}

	// Called from Java. It finds the managed peer and calls ApplyTransformationInternal virtually,
	// so a managed override runs, with currentDelta passed unchanged.
	static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplyTransformationInternal (currentDelta);
	}
#pragma warning restore 0169

	static IntPtr id_applyTransformationInternal_F;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleHlTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
	[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
	protected override unsafe void ApplyTransformationInternal (float currentDelta)
	{
		// The cached ID serves only the exact type. For subclasses, the else branch looks the
		// method up on ThresholdClass on every call.
		if (id_applyTransformationInternal_F == IntPtr.Zero)
			id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (currentDelta);
		// For the exact type, a virtual call lets Java choose the implementation. A managed
		// subclass instead gets this class's Java body non-virtually, because a virtual call would
		// come back through the registered handler into the subclass override and recurse.
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_applyTransformationInternal_F, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
	}

	static Delegate? cb_discardTransformation;
#pragma warning disable 0169
	static Delegate GetDiscardTransformationHandler ()
	{
		if (cb_discardTransformation is null)
			cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
		return cb_discardTransformation;
	}

	static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DiscardTransformation ();
	}
#pragma warning restore 0169

	static IntPtr id_discardTransformation;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleHlTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
	[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
	protected override unsafe void DiscardTransformation ()
	{
		// Same lookup and dispatch rule as ApplyTransformationInternal, without arguments.
		if (id_discardTransformation == IntPtr.Zero)
			id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_discardTransformation);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
	}

	static Delegate? cb_onInternalRenderPassDataChanged;
#pragma warning disable 0169
	static Delegate GetOnInternalRenderPassDataChangedHandler ()
	{
		if (cb_onInternalRenderPassDataChanged is null)
			cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
		return cb_onInternalRenderPassDataChanged;
	}

	static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnInternalRenderPassDataChanged ();
	}
#pragma warning restore 0169

	static IntPtr id_onInternalRenderPassDataChanged;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleHlTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
	[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
	protected override unsafe void OnInternalRenderPassDataChanged ()
	{
		// Same rule again. A subclass override that calls the base reaches the Java body directly,
		// not its own override.
		if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
			id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_onInternalRenderPassDataChanged);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
	}

	static Delegate? cb_prepareDataToTransformation;
#pragma warning disable 0169
	static Delegate GetPrepareDataToTransformationHandler ()
	{
		if (cb_prepareDataToTransformation is null)
			cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
		return cb_prepareDataToTransformation;
	}

	static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrepareDataToTransformation ();
	}
#pragma warning restore 0169

	static IntPtr id_prepareDataToTransformation;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleHlTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
	[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
	protected override unsafe void PrepareDataToTransformation ()
	{
		// Same pattern as the other step methods. Only the exact-type path uses the cached ID.
		if (id_prepareDataToTransformation == IntPtr.Zero)
			id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_prepareDataToTransformation);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
	}

}
