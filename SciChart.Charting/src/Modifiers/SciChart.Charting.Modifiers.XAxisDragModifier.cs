/*
 * Exposes the Java class com/scichart/charting/modifiers/XAxisDragModifier to C# by forwarding
 * each member over JNI, and lets C# subclasses override getApplicableAxes, applyScaleToRange and
 * performPan so that Java callers reach the managed code. Calls from C# cache a JNI method ID in a
 * static field on first use, pack arguments into a JValue array in the order of the JNI signature,
 * and call through the object's Handle. Calls from Java enter through the static n_ methods, whose
 * delegates are built once by the Get...Handler methods named in each Register attribute.
 * ThresholdType and ThresholdClass decide whether a call dispatches virtually or goes straight to
 * this Java class's own code.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers;

[global::Android.Runtime.Register("com/scichart/charting/modifiers/XAxisDragModifier", DoNotGenerateAcw=true)]
public partial class XAxisDragModifier : global::SciChart.Charting.Modifiers.AxisDragModifierBase {
	/// <summary>
	/// Holds the global class reference for this binding; it is zero until class_ref first resolves
	/// the class, and FindClass then reuses the stored handle. The new modifier keeps it separate
	/// from the base binding's own field.
	/// </summary>
	internal new static nint java_class_handle;
	internal static nint class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/modifiers/XAxisDragModifier", ref java_class_handle);
		}
	}

	/// <summary>
	/// Together with ThresholdType, this tells the overridable members which Java class this C#
	/// type binds, so they can tell an exact instance from a managed subclass.
	/// </summary>
	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (XAxisDragModifier); }
	}

	/// <summary>
	/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
	/// reference or leaves it with the caller.
	/// </summary>
	protected XAxisDragModifier (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Method ID of the Java no-argument constructor, looked up once and shared by every instance.
	/// </summary>
	static nint id_ctor;
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe XAxisDragModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means this wrapper is already bound to a Java object, so the
		// constructor stops without creating a second one.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// For a C# subclass, the Java object must be of the subclass's own Java type so that its
		// overrides are reachable from Java; StartCreateInstance given the managed type finds that
		// class, and "()V" selects its no-argument constructor.
		if (GetType () != typeof (XAxisDragModifier)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			return;
		}

		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		// StartCreateInstance allocates the Java object, and TransferLocalRef lets SetHandle take
		// ownership of that local reference; FinishCreateInstance then runs the cached constructor
		// on it.
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Delegate for Java calls into getApplicableAxes, built on first request and reused
	/// afterwards.
	/// </summary>
	static Delegate? cb_getApplicableAxes;
#pragma warning disable 0169
	/// <summary>
	/// This is the handler named in the Register attribute on ApplicableAxes, so Java calls that
	/// must reach managed code are bound through it; the delegate wraps n_GetApplicableAxes.
	/// </summary>
	static Delegate GetGetApplicableAxesHandler ()
	{
		if (cb_getApplicableAxes == null)
			cb_getApplicableAxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicableAxes);
		return cb_getApplicableAxes;
	}

	/// <summary>
	/// Entry point from Java: it finds the C# wrapper for native__this without taking ownership of
	/// that reference, reads the virtual ApplicableAxes so that a subclass override runs, and
	/// returns a new local reference as the Java result.
	/// </summary>
	static IntPtr n_GetApplicableAxes (IntPtr jnienv, IntPtr native__this)
	{
		global::SciChart.Charting.Modifiers.XAxisDragModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.XAxisDragModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ApplicableAxes);
	}
#pragma warning restore 0169

	static IntPtr id_getApplicableAxes;
	/// <summary>
	/// Wraps the Java Iterable of axes as IIterable, taking ownership of the returned local
	/// reference.
	/// </summary>
	protected override unsafe global::Java.Lang.IIterable ApplicableAxes {
		[global::Android.Runtime.Register ("getApplicableAxes", "()Ljava/lang/Iterable;", "GetGetApplicableAxesHandler")]
		get {
			if (id_getApplicableAxes == IntPtr.Zero)
				id_getApplicableAxes = JNIEnv.GetMethodID (class_ref, "getApplicableAxes", "()Ljava/lang/Iterable;");
			try {
				// An exact XAxisDragModifier dispatches virtually. Take a subclass MyModifier that
				// overrides ApplicableAxes and calls base: a virtual call would reach MyModifier's
				// Java type, come back through n_GetApplicableAxes into the override, and recurse.
				// The nonvirtual call against ThresholdClass runs this Java class's own
				// getApplicableAxes instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getApplicableAxes), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApplicableAxes", "()Ljava/lang/Iterable;")), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}

	static IntPtr id_getClipModeTargetX;
	/// <summary>
	/// Maps the Java getClipModeTargetX/setClipModeTargetX pair. The property is not virtual and
	/// its Register attributes name no handler, so Java never calls back into C# for it, and both
	/// accessors call virtually.
	/// </summary>
	public unsafe global::SciChart.Charting.ClipModeTarget ClipModeTargetX {
		[Register ("getClipModeTargetX", "()Lcom/scichart/charting/ClipModeTarget;", "")]
		get {
			if (id_getClipModeTargetX == IntPtr.Zero)
				id_getClipModeTargetX = JNIEnv.GetMethodID (class_ref, "getClipModeTargetX", "()Lcom/scichart/charting/ClipModeTarget;");
			try {

				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getClipModeTargetX), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
		[Register ("setClipModeTargetX", "(Lcom/scichart/charting/ClipModeTarget;)V", "")]
		set {
			if (id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_ == IntPtr.Zero)
				id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_ = JNIEnv.GetMethodID (class_ref, "setClipModeTargetX", "(Lcom/scichart/charting/ClipModeTarget;)V");
			try {
				// One slot matches the single object parameter in the
				// (Lcom/scichart/charting/ClipModeTarget;)V signature; stackalloc keeps the slot
				// alive only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_, __args);
			} finally {
			}
		}
	}


	/// <summary>
	/// Method ID for setClipModeTargetX, filled on the first assignment.
	/// </summary>
	static IntPtr id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_;
	/// <summary>
	/// Follows the same pattern as ClipModeTargetX for getClipModeX/setClipModeX: each method ID is
	/// cached on first use, and only virtual calls are made.
	/// </summary>
	public unsafe global::SciChart.Charting.ClipMode ClipModeX {
		[Register ("getClipModeX", "()Lcom/scichart/charting/ClipMode;", "")]
		get {
			if (id_getClipModeX == IntPtr.Zero)
				id_getClipModeX = JNIEnv.GetMethodID (class_ref, "getClipModeX", "()Lcom/scichart/charting/ClipMode;");
			try {

				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getClipModeX), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
		[Register ("setClipModeX", "(Lcom/scichart/charting/ClipMode;)V", "")]
		set {
			if (id_setClipModeX_Lcom_scichart_charting_ClipMode_ == IntPtr.Zero)
				id_setClipModeX_Lcom_scichart_charting_ClipMode_ = JNIEnv.GetMethodID (class_ref, "setClipModeX", "(Lcom/scichart/charting/ClipMode;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setClipModeX_Lcom_scichart_charting_ClipMode_, __args);
			} finally {
			}
		}
	}


	/// <summary>
	/// Method IDs for the ClipModeX accessors, which stay zero until each accessor is first used.
	/// </summary>
	static IntPtr id_getClipModeX;
	static IntPtr id_setClipModeX_Lcom_scichart_charting_ClipMode_;

	static Delegate? cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_;
#pragma warning disable 0169
	/// <summary>
	/// Handler named by ApplyScaleToRange's Register attribute. The Action's parameters mirror the
	/// JNI signature: env, this, an IRange reference, two floats, a boolean and an IAxis reference.
	/// </summary>
	static Delegate GetApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_Handler ()
	{
		if (cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ == null)
			cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float, bool, IntPtr>) n_ApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_);
		return cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_;
	}

	/// <summary>
	/// Turns the Java references into wrappers without taking ownership, then calls the virtual
	/// method so that a C# override receives the call.
	/// </summary>
	static void n_ApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applyTo, float xDelta, float yDelta, bool isSecondHalf, IntPtr native_axis)
	{
		global::SciChart.Charting.Modifiers.XAxisDragModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.XAxisDragModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::SciChart.Data.Model.IRange? applyTo = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_applyTo, JniHandleOwnership.DoNotTransfer)!;
		global::SciChart.Charting.Visuals.Axes.IAxis? axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (native_axis, JniHandleOwnership.DoNotTransfer)!;
		__this.ApplyScaleToRange (applyTo, xDelta, yDelta, isSecondHalf, axis);
	}
#pragma warning restore 0169

	static IntPtr id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_;
	[global::Android.Runtime.Register ("applyScaleToRange", "(Lcom/scichart/data/model/IRange;FFZLcom/scichart/charting/visuals/axes/IAxis;)V", "GetApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_Handler")]
	protected override unsafe void ApplyScaleToRange (global::SciChart.Data.Model.IRange? applyTo, float xDelta, float yDelta, bool isSecondHalf, global::SciChart.Charting.Visuals.Axes.IAxis? axis)
	{
		// The cached ID serves only the virtual branch; the nonvirtual branch looks up its ID
		// against ThresholdClass on every call.
		if (id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ == IntPtr.Zero)
			id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ = JNIEnv.GetMethodID (class_ref, "applyScaleToRange", "(Lcom/scichart/data/model/IRange;FFZLcom/scichart/charting/visuals/axes/IAxis;)V");
		try {
			// The five slots follow the JNI signature's order (IRange, F, F, Z, IAxis); if they
			// were reordered, values would reach the wrong Java parameters.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (applyTo);
			__args [1] = new JValue (xDelta);
			__args [2] = new JValue (yDelta);
			__args [3] = new JValue (isSecondHalf);
			__args [4] = new JValue (axis);
			// A subclass calling base would loop back through n_ApplyScaleToRange if the call were
			// virtual, so for any type other than exactly XAxisDragModifier the call goes
			// nonvirtually to this Java class's applyScaleToRange.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyScaleToRange", "(Lcom/scichart/data/model/IRange;FFZLcom/scichart/charting/visuals/axes/IAxis;)V"), __args);
		} finally {
		}
	}

	/// <summary>
	/// Delegate for Java calls into performPan, built once by the handler below.
	/// </summary>
	static Delegate? cb_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_;
#pragma warning disable 0169
	static Delegate GetPerformPan_FFZLcom_scichart_charting_visuals_axes_IAxis_Handler ()
	{
		if (cb_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_ == null)
			cb_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, bool, IntPtr>) n_PerformPan_FFZLcom_scichart_charting_visuals_axes_IAxis_);
		return cb_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_;
	}

	/// <summary>
	/// Wraps native__this and native_axis without owning their references and passes the floats and
	/// the boolean through unchanged to the virtual PerformPan.
	/// </summary>
	static void n_PerformPan_FFZLcom_scichart_charting_visuals_axes_IAxis_ (IntPtr jnienv, IntPtr native__this, float xDelta, float yDelta, bool isSecondHalf, IntPtr native_axis)
	{
		global::SciChart.Charting.Modifiers.XAxisDragModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.XAxisDragModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::SciChart.Charting.Visuals.Axes.IAxis? axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (native_axis, JniHandleOwnership.DoNotTransfer)!;
		__this.PerformPan (xDelta, yDelta, isSecondHalf, axis);
	}
#pragma warning restore 0169

	static IntPtr id_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_;
	[global::Android.Runtime.Register ("performPan", "(FFZLcom/scichart/charting/visuals/axes/IAxis;)V", "GetPerformPan_FFZLcom_scichart_charting_visuals_axes_IAxis_Handler")]
	protected override unsafe void PerformPan (float xDelta, float yDelta, bool isSecondHalf, global::SciChart.Charting.Visuals.Axes.IAxis? axis)
	{
		if (id_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_ == IntPtr.Zero)
			id_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_ = JNIEnv.GetMethodID (class_ref, "performPan", "(FFZLcom/scichart/charting/visuals/axes/IAxis;)V");
		try {
			// The four slots follow the order of (FFZLcom/scichart/charting/visuals/axes/IAxis;)V:
			// xDelta, yDelta, isSecondHalf, axis.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (xDelta);
			__args [1] = new JValue (yDelta);
			__args [2] = new JValue (isSecondHalf);
			__args [3] = new JValue (axis);
			// The split is the same as in ApplyScaleToRange: exact instances call virtually, and
			// subclasses call this Java class's performPan directly so that a base call from an
			// override does not re-enter it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performPan", "(FFZLcom/scichart/charting/visuals/axes/IAxis;)V"), __args);
		} finally {
		}
	}

}
