/*
 * Binds the Java class com/scichart/charting/modifiers/YAxisDragModifier to C# and forwards its
 * constructor, getApplicableAxes, applyScaleToRange and performPan over JNI; it has no clip-mode
 * properties. C# callers go through cached method IDs and JValue argument arrays. Java callers
 * come in through static n_ methods, whose delegates are built lazily by the handlers named in the
 * Register attributes, and these forward to the virtual C# members so that subclass overrides run.
 * Each overridable call compares GetType() with ThresholdType to pick virtual dispatch or a direct
 * call into this Java class.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers;

[global::Android.Runtime.Register("com/scichart/charting/modifiers/YAxisDragModifier", DoNotGenerateAcw=true)]
public partial class YAxisDragModifier : global::SciChart.Charting.Modifiers.AxisDragModifierBase {
	/// <summary>
	/// Caches this binding's global class reference; the field hides the base one so the class it
	/// holds is YAxisDragModifier's own.
	/// </summary>
	internal new static nint java_class_handle;
	internal static nint class_ref {
		get {
			return JNIEnv.FindClass ("com/scichart/charting/modifiers/YAxisDragModifier", ref java_class_handle);
		}
	}

	/// <summary>
	/// Reports this binding's Java class, which the nonvirtual calls below use to target its
	/// implementation.
	/// </summary>
	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (YAxisDragModifier); }
	}

	/// <summary>
	/// Used when a Java object already exists; transfer states who owns the JNI reference passed
	/// in.
	/// </summary>
	protected YAxisDragModifier (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached ID of the Java "&lt;init&gt;" with signature ()V, zero until the first exact-type
	/// construction.
	/// </summary>
	static nint id_ctor;
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe YAxisDragModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when the object is already bound, so no second Java instance is created.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// A managed subclass needs a Java object of its own Java type so that Java can call its
		// overrides, so creation goes by the runtime type rather than class_ref.
		if (GetType () != typeof (YAxisDragModifier)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			return;
		}

		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		// SetHandle takes ownership of the allocated object's local reference before
		// FinishCreateInstance runs the constructor on it.
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Delegate for Java-side getApplicableAxes calls, built on first use.
	/// </summary>
	static Delegate? cb_getApplicableAxes;
#pragma warning disable 0169
	static Delegate GetGetApplicableAxesHandler ()
	{
		if (cb_getApplicableAxes == null)
			cb_getApplicableAxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicableAxes);
		return cb_getApplicableAxes;
	}

	/// <summary>
	/// Called from Java: it gets the managed wrapper without owning native__this, reads
	/// ApplicableAxes virtually, and hands back a fresh local reference.
	/// </summary>
	static IntPtr n_GetApplicableAxes (IntPtr jnienv, IntPtr native__this)
	{
		global::SciChart.Charting.Modifiers.YAxisDragModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.YAxisDragModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ApplicableAxes);
	}
#pragma warning restore 0169

	/// <summary>
	/// Method ID for getApplicableAxes, shared across instances after the first lookup.
	/// </summary>
	static IntPtr id_getApplicableAxes;
	protected override unsafe global::Java.Lang.IIterable ApplicableAxes {
		[global::Android.Runtime.Register ("getApplicableAxes", "()Ljava/lang/Iterable;", "GetGetApplicableAxesHandler")]
		get {
			if (id_getApplicableAxes == IntPtr.Zero)
				id_getApplicableAxes = JNIEnv.GetMethodID (class_ref, "getApplicableAxes", "()Ljava/lang/Iterable;");
			try {
				// For a subclass, a virtual call would land in its Java override and come back
				// through n_GetApplicableAxes into the same C# override; calling nonvirtually on
				// ThresholdClass reaches YAxisDragModifier's own code instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getApplicableAxes), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApplicableAxes", "()Ljava/lang/Iterable;")), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}

	static Delegate? cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_;
#pragma warning disable 0169
	/// <summary>
	/// Handler named in ApplyScaleToRange's Register attribute; the delegate's parameters line up
	/// with the IRange, F, F, Z, IAxis signature after env and this.
	/// </summary>
	static Delegate GetApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_Handler ()
	{
		if (cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ == null)
			cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float, bool, IntPtr>) n_ApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_);
		return cb_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_;
	}

	/// <summary>
	/// Wraps the incoming references without owning them and dispatches to the virtual C# method.
	/// </summary>
	static void n_ApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applyTo, float xDelta, float yDelta, bool isSecondHalf, IntPtr native_axis)
	{
		global::SciChart.Charting.Modifiers.YAxisDragModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.YAxisDragModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::SciChart.Data.Model.IRange? applyTo = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_applyTo, JniHandleOwnership.DoNotTransfer)!;
		global::SciChart.Charting.Visuals.Axes.IAxis? axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (native_axis, JniHandleOwnership.DoNotTransfer)!;
		__this.ApplyScaleToRange (applyTo, xDelta, yDelta, isSecondHalf, axis);
	}
#pragma warning restore 0169

	static IntPtr id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_;
	[global::Android.Runtime.Register ("applyScaleToRange", "(Lcom/scichart/data/model/IRange;FFZLcom/scichart/charting/visuals/axes/IAxis;)V", "GetApplyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_Handler")]
	protected override unsafe void ApplyScaleToRange (global::SciChart.Data.Model.IRange? applyTo, float xDelta, float yDelta, bool isSecondHalf, global::SciChart.Charting.Visuals.Axes.IAxis? axis)
	{
		if (id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ == IntPtr.Zero)
			id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_ = JNIEnv.GetMethodID (class_ref, "applyScaleToRange", "(Lcom/scichart/data/model/IRange;FFZLcom/scichart/charting/visuals/axes/IAxis;)V");
		try {
			// The slots must follow the JNI signature's order, so applyTo comes first and axis
			// last.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (applyTo);
			__args [1] = new JValue (xDelta);
			__args [2] = new JValue (yDelta);
			__args [3] = new JValue (isSecondHalf);
			__args [4] = new JValue (axis);
			// Only an exact YAxisDragModifier calls virtually; other types run this Java class's
			// applyScaleToRange directly so that a base call does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_applyScaleToRange_Lcom_scichart_data_model_IRange_FFZLcom_scichart_charting_visuals_axes_IAxis_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyScaleToRange", "(Lcom/scichart/data/model/IRange;FFZLcom/scichart/charting/visuals/axes/IAxis;)V"), __args);
		} finally {
		}
	}

	/// <summary>
	/// Delegate for Java-side performPan calls, cached after its first creation.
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
	/// Converts native_axis to a wrapper without ownership and forwards all four values to the
	/// virtual PerformPan.
	/// </summary>
	static void n_PerformPan_FFZLcom_scichart_charting_visuals_axes_IAxis_ (IntPtr jnienv, IntPtr native__this, float xDelta, float yDelta, bool isSecondHalf, IntPtr native_axis)
	{
		global::SciChart.Charting.Modifiers.YAxisDragModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.YAxisDragModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			// Four slots in (FFZLcom/scichart/charting/visuals/axes/IAxis;)V order: two floats, a
			// boolean, then the axis.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (xDelta);
			__args [1] = new JValue (yDelta);
			__args [2] = new JValue (isSecondHalf);
			__args [3] = new JValue (axis);
			// Uses the same exact-type check as the other overridable members, so a subclass's
			// base call reaches this Java class's performPan without looping.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_performPan_FFZLcom_scichart_charting_visuals_axes_IAxis_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performPan", "(FFZLcom/scichart/charting/visuals/axes/IAxis;)V"), __args);
		} finally {
		}
	}

}
