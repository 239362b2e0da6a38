/*
 * Lets managed code call a Java object that implements the render-pass data transformation
 * interface, and lets Java call back into a managed implementation. The constructor checks the
 * handle's Java type and then keeps a global reference to the object's own class. Each outgoing
 * call looks up its Java method ID against that class on first use, caches it in an instance field
 * and invokes it on the handle. The static n_ methods carry calls the other way: each maps the
 * incoming object pointer to its managed peer and forwards the call. Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;
using Com.Scichart.Charting.Visuals.RenderableSeries.Transformation;
using SciChart.Core.Framework;
using IAttachableCore = SciChart.Core.Framework.IAttachable;

namespace SciChart.Charting.Visuals.Animations;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/interface[@name='IRenderPassDataTransformation']"
[Register("com/scichart/charting/visuals/animations/IRenderPassDataTransformation", DoNotGenerateAcw=true)]
internal class IRenderPassDataTransformationInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation {
	/// <summary>
	/// Handle of the interface's Java class, looked up once when the type is initialized; only
	/// Validate uses it.
	/// </summary>
	static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/animations/IRenderPassDataTransformation");

	/// <summary>
	/// Global reference to the wrapped object's runtime class rather than the interface, so method
	/// IDs resolve against the concrete implementation; it is zero after Dispose.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Gives the base wrapper class_ref as this object's Java class, which is only usable between
	/// construction and Dispose.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (IRenderPassDataTransformationInvoker); }
	}

	public static new IRenderPassDataTransformation GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IRenderPassDataTransformation> (handle, transfer);
	}

	/// <summary>
	/// Runs inside the base constructor call, before the handle is stored. A Java object that does
	/// not implement the interface throws InvalidCastException naming both classes, and no wrapper
	/// is built around it.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.visuals.animations.IRenderPassDataTransformation"));
		return handle;
	}

	/// <summary>
	/// Deletes the global class reference at most once, because zeroing it makes a repeated Dispose
	/// skip the delete. The base then releases the object handle.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Validate has already run through the base call, so Handle is valid here. The object's class
	/// arrives as a local reference, is promoted to a global one that outlives this JNI frame, and
	/// the local one is freed at once.
	/// </summary>
	public IRenderPassDataTransformationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Static and filled lazily by its getter, so one delegate serves every instance and stays
	/// reachable once handed out. Each callback below uses the same pattern.
	/// </summary>
	static Delegate? cb_onAnimationEnd;
#pragma warning disable 0169
	static Delegate GetOnAnimationEndHandler ()
	{
		if (cb_onAnimationEnd is null)
			cb_onAnimationEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationEnd);
		return cb_onAnimationEnd;
	}

	/// <summary>
	/// Entry point for calls from Java. DoNotTransfer leaves ownership of native__this with the
	/// caller, and the managed peer that is found receives OnAnimationEnd.
	/// </summary>
	static void n_OnAnimationEnd (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnAnimationEnd ();
	}
#pragma warning restore 0169

	IntPtr id_onAnimationEnd;
	/// <summary>
	/// Looks up onAnimationEnd with signature ()V only while the cached ID is zero, then reuses it.
	/// IDs are per instance because class_ref can differ between wrapped objects.
	/// </summary>
	public unsafe void OnAnimationEnd ()
	{
		if (id_onAnimationEnd == IntPtr.Zero)
			id_onAnimationEnd = JNIEnv.GetMethodID (class_ref, "onAnimationEnd", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_onAnimationEnd);
	}

	static Delegate? cb_onAnimationStart_F;
#pragma warning disable 0169
	static Delegate GetOnAnimationStart_FHandler ()
	{
		if (cb_onAnimationStart_F is null)
			cb_onAnimationStart_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_OnAnimationStart_F);
		return cb_onAnimationStart_F;
	}

	/// <summary>
	/// Same forwarding as n_OnAnimationEnd, with the float passed through unchanged.
	/// </summary>
	static void n_OnAnimationStart_F (IntPtr jnienv, IntPtr native__this, float initialValue)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnAnimationStart (initialValue);
	}
#pragma warning restore 0169

	IntPtr id_onAnimationStart_F;
	/// <summary>
	/// The float goes into a one-slot JValue array on the stack, which only has to live for the
	/// call. The (F)V signature must match that single slot.
	/// </summary>
	public unsafe void OnAnimationStart (float initialValue)
	{
		if (id_onAnimationStart_F == IntPtr.Zero)
			id_onAnimationStart_F = JNIEnv.GetMethodID (class_ref, "onAnimationStart", "(F)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (initialValue);
		JNIEnv.CallVoidMethod (Handle, id_onAnimationStart_F, __args);
	}

	static Delegate? cb_setCurrentProgress_F;
#pragma warning disable 0169
	static Delegate GetSetCurrentProgress_FHandler ()
	{
		if (cb_setCurrentProgress_F is null)
			cb_setCurrentProgress_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCurrentProgress_F);
		return cb_setCurrentProgress_F;
	}

	static void n_SetCurrentProgress_F (IntPtr jnienv, IntPtr native__this, float currentProgress)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetCurrentProgress (currentProgress);
	}
#pragma warning restore 0169

	IntPtr id_setCurrentProgress_F;
	/// <summary>
	/// Same call shape as OnAnimationStart: one float argument and a method ID cached on first use.
	/// </summary>
	public unsafe void SetCurrentProgress (float currentProgress)
	{
		if (id_setCurrentProgress_F == IntPtr.Zero)
			id_setCurrentProgress_F = JNIEnv.GetMethodID (class_ref, "setCurrentProgress", "(F)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (currentProgress);
		JNIEnv.CallVoidMethod (Handle, id_setCurrentProgress_F, __args);
	}

	static Delegate? cb_onRenderPassDataChanged;
#pragma warning disable 0169
	static Delegate GetOnRenderPassDataChangedHandler ()
	{
		if (cb_onRenderPassDataChanged is null)
			cb_onRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderPassDataChanged);
		return cb_onRenderPassDataChanged;
	}

	static void n_OnRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnRenderPassDataChanged ();
	}
#pragma warning restore 0169

	IntPtr id_onRenderPassDataChanged;
	public unsafe void OnRenderPassDataChanged ()
	{
		if (id_onRenderPassDataChanged == IntPtr.Zero)
			id_onRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onRenderPassDataChanged", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_onRenderPassDataChanged);
	}

	static Delegate? cb_transform;
#pragma warning disable 0169
	static Delegate GetTransformHandler ()
	{
		if (cb_transform is null)
			cb_transform = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Transform);
		return cb_transform;
	}

	static void n_Transform (IntPtr jnienv, IntPtr native__this)
	{
		global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Transform ();
	}
#pragma warning restore 0169

	IntPtr id_transform;
	public unsafe void Transform ()
	{
		if (id_transform == IntPtr.Zero)
			id_transform = JNIEnv.GetMethodID (class_ref, "transform", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_transform);
	}

	static Delegate? cb_isAttached;
#pragma warning disable 0169
	static Delegate GetIsAttachedHandler ()
	{
		if (cb_isAttached is null)
			cb_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAttached);
		return cb_isAttached;
	}

	/// <summary>
	/// The cast through the IAttachable alias reads the property as declared on that core
	/// interface, which this interface also carries.
	/// </summary>
	static bool n_IsAttached (IntPtr jnienv, IntPtr native__this)
	{
		return ((IAttachableCore) global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).IsAttached;
	}
#pragma warning restore 0169

	IntPtr id_isAttached;
	/// <summary>
	/// Reads isAttached with signature ()Z. CallBooleanMethod returns the Java boolean as a bool,
	/// with no managed-side state involved.
	/// </summary>
	public unsafe bool IsAttached {
		get {
			if (id_isAttached == IntPtr.Zero)
				id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
		}
	}

	static Delegate? cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
	static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
	{
		if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ is null)
			cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
		return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
	}

	/// <summary>
	/// Maps both pointers to managed peers without taking ownership of either reference, then calls
	/// AttachTo through the IAttachable alias.
	/// </summary>
	static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
	{
		global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer)!;
		((IAttachableCore) __this).AttachTo (services);
	}
#pragma warning restore 0169

	IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
	/// <summary>
	/// services becomes an object JValue. The signature names the Java IServiceContainer type, so
	/// the method is found only if the Java class declares attachTo with that parameter.
	/// </summary>
	public unsafe void AttachTo (global::SciChart.Core.IServiceContainer? services)
	{
		if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
			id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (services);
		JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
	}

	static Delegate? cb_detach;
#pragma warning disable 0169
	static Delegate GetDetachHandler ()
	{
		if (cb_detach is null)
			cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
		return cb_detach;
	}

	static void n_Detach (IntPtr jnienv, IntPtr native__this)
	{
		((IAttachableCore) global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).Detach ();
	}
#pragma warning restore 0169

	IntPtr id_detach;
	/// <summary>
	/// Calls detach ()V on the Java object. The managed side keeps no attached flag, since
	/// IsAttached also reads from Java.
	/// </summary>
	public unsafe void Detach ()
	{
		if (id_detach == IntPtr.Zero)
			id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_detach);
	}

}
