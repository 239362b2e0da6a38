/*
 * Exposes the Java scale transformation for OHLC render-pass data to managed code and lets managed
 * subclasses override its steps. Its one public constructor takes the Java class of the
 * render-pass data, bounded by OhlcRenderPassData, and a double zeroLine. That constructor either
 * builds a Java peer of the managed subclass type or calls the Java constructor directly. When
 * managed code calls a protected step, the Java method is invoked virtually for this exact type
 * and non-virtually for subclasses. When Java calls a step, the handler named in its Register
 * attribute routes it to an n_ method that calls the managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace SciChart.Charting.Visuals.Animations;

// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleOhlcTransformation']"
[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/ScaleOhlcTransformation", DoNotGenerateAcw=true)]
[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.OhlcRenderPassData"})]
public class ScaleOhlcTransformation : global::SciChart.Charting.Visuals.Animations.ScaleTransformationBase {

	// Hides the base's class handle so this type resolves and keeps its own Java class.
	internal new static IntPtr java_class_handle;
	// FindClass with a ref field resolves the class on the first read and returns the stored
	// handle afterwards.
	internal static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/ScaleOhlcTransformation", ref java_class_handle);
		}
	}

	// Paired with ThresholdType to decide dispatch. Only an object whose managed type is exactly
	// this class makes virtual Java calls.
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (ScaleOhlcTransformation); }
	}

	// Wraps an existing Java object without running any Java constructor.
	protected ScaleOhlcTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Constructor method ID, resolved once and shared by all instances.
	static IntPtr id_ctor_Ljava_lang_Class_D;

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleOhlcTransformation']/constructor[@name='ScaleOhlcTransformation' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;? extends com.scichart.charting.visuals.renderableSeries.data.OhlcRenderPassData&gt;'] and parameter[2][@type='double']]"
	[Register (".ctor", "(Ljava/lang/Class;D)V", "")]
	public unsafe ScaleOhlcTransformation (global::Java.Lang.Class rpdType, double zeroLine) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base was given a zero handle, so a nonzero Handle means the peer is already set and
		// construction stops here.
		if (Handle != IntPtr.Zero)
			return;

		// Slot order follows (Ljava/lang/Class;D)V: first the class object, then zeroLine as a JNI
		// double.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (rpdType);
		__args [1] = new JValue (zeroLine);
		// Subclass path: the Java object is created for the managed subclass's peer class, so Java
		// calls reach its overrides. The handle is stored before the Java constructor runs.
		if (GetType () != typeof (ScaleOhlcTransformation)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;D)V", __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;D)V", __args);
			return;
		}

		// Exact-type path: the cached constructor ID on this Java class is used, and the wrapper
		// takes over the new local reference.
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

	// Called from Java. It forwards currentDelta to the managed peer's
	// ApplyTransformationInternal, which may be a subclass override.
	static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplyTransformationInternal (currentDelta);
	}
#pragma warning restore 0169

	static IntPtr id_applyTransformationInternal_F;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleOhlcTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
	[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
	protected override unsafe void ApplyTransformationInternal (float currentDelta)
	{
		// The ID cached here is used only when the object's type equals ThresholdType.
		if (id_applyTransformationInternal_F == IntPtr.Zero)
			id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (currentDelta);
		// A subclass calls this class's Java method non-virtually, because a virtual call would be
		// routed back into the managed override and recurse. The non-virtual path looks up its
		// method ID on every call.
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
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DiscardTransformation ();
	}
#pragma warning restore 0169

	static IntPtr id_discardTransformation;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleOhlcTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
	[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
	protected override unsafe void DiscardTransformation ()
	{
		// Same lookup and two-way dispatch as ApplyTransformationInternal, with no arguments.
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
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnInternalRenderPassDataChanged ();
	}
#pragma warning restore 0169

	static IntPtr id_onInternalRenderPassDataChanged;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleOhlcTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
	[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
	protected override unsafe void OnInternalRenderPassDataChanged ()
	{
		// Same rule. A base call from a subclass override reaches the Java body directly.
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
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.ScaleOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrepareDataToTransformation ();
	}
#pragma warning restore 0169

	static IntPtr id_prepareDataToTransformation;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='ScaleOhlcTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
	[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
	protected override unsafe void PrepareDataToTransformation ()
	{
		// Same pattern as the other step methods. Only the exact-type path reuses the cached ID.
		if (id_prepareDataToTransformation == IntPtr.Zero)
			id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (Handle, id_prepareDataToTransformation);
		else
			JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
	}

}
