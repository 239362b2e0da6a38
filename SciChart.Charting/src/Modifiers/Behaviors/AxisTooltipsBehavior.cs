/*
 * Wraps the Java AxisTooltipsBehavior class through JNI so managed code can create it, call its X
 * and Y axis tooltip update methods, and override those methods. Each outgoing call resolves the
 * Java class and method IDs once, caches them in static fields, packs the arguments into a stack
 * JValue array and invokes Java on the object's Handle. Calls that start in Java arrive through
 * the static n_ callbacks, which map the raw references back to managed objects and call the
 * virtual managed methods, so managed overrides run. ThresholdType and ThresholdClass decide
 * whether an outgoing call is dispatched virtually or goes straight to this class's own Java
 * implementation.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace SciChart.Charting.Modifiers.Behaviors {
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/behaviors/AxisTooltipsBehavior", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.modifiers.IChartModifier"})]
	public class AxisTooltipsBehavior : global::SciChart.Charting.Modifiers.Behaviors.AxisTooltipsBehaviorBase, global::SciChart.Core.Common.IFunc1 {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='AxisTooltipsBehavior']"
		internal static new IntPtr java_class_handle;
		// The handle field above starts at zero and is filled by FindClass on first use; `new`
		// gives this wrapper its own cache, separate from the base class's cache.
		internal static new IntPtr class_ref {
			get {
				// FindClass stores the class reference in java_class_handle on the first call and
				// returns the cached value afterwards, so every member below shares one lookup.
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/behaviors/AxisTooltipsBehavior", ref java_class_handle);
			}
		}
		// Implements IFunc1 by handing the untyped Java argument to the IAxis-typed Func overload
		// and returning that result as a Java object.
		public override global::Java.Lang.Object? Func (global::Java.Lang.Object axis)
		{
			// leave the cast as-is; it converts C# `null` to `(SciChart.Charting.Visuals.Axes.IAxis) null`
			return (global::Java.Lang.Object?) Func ((global::SciChart.Charting.Visuals.Axes.IAxis?) axis);
		}
		// Names the Java class whose implementation the non-virtual branches call when the runtime
		// type is a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		// Compared with GetType() to tell an exact AxisTooltipsBehavior from a managed subclass of
		// it.
		protected override global::System.Type ThresholdType {
			get { return typeof (AxisTooltipsBehavior); }
		}
		// Used to wrap a Java object that already exists; transfer says whether this wrapper takes
		// over the JNI reference it is given.
		protected AxisTooltipsBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Method ID of the Java (Class) constructor, zero until the first direct construction
		// looks it up.
		static IntPtr id_ctor_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='AxisTooltipsBehavior']/constructor[@name='AxisTooltipsBehavior' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;)V", "")]
		public unsafe AxisTooltipsBehavior (global::Java.Lang.Class modifierType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java peer is already bound, for example when Java
			// itself created the object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// One JValue per Java parameter, in signature order; the constructor has only
				// modifierType.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (modifierType);
				// For a managed subclass the Java object must be an instance of the subclass's own
				// Java peer type, so creation goes by GetType() and the signature instead of this
				// class's cached constructor ID.
				if (GetType () != typeof (AxisTooltipsBehavior)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has bound the new object to
					// this wrapper, so any callbacks it makes can find the managed peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
					return;
				}
				if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
					id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
				// TransferLocalRef hands the new local reference to the wrapper, which takes over
				// its lifetime.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
			} finally {
			}
		}
		// Holds the native callback delegate once created, so every registration reuses the same
		// instance.
		static Delegate? cb_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_;
#pragma warning disable 0169
		// Named in the Register attribute of UpdateXAxisTooltip; the runtime calls it to get the
		// native entry point that Java invokes when updateXAxisTooltip is called on a managed
		// subclass.
		static Delegate GetUpdateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_Handler ()
		{
			if (cb_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ == null)
				cb_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_);
			return cb_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_;
		}
		static void n_UpdateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tooltip, IntPtr native_point)
		{
			// DoNotTransfer because these JNI references stay owned by the Java caller; the `!`
			// assumes the peer and both arguments resolve to non-null objects.
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Modifiers.Behaviors.AxisTooltipsBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tooltip = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisTooltip> (native_tooltip, JniHandleOwnership.DoNotTransfer)!;
			var point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_point, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a managed override of UpdateXAxisTooltip receives calls that
			// start in Java.
			__this.UpdateXAxisTooltip (tooltip, point);
		}
#pragma warning restore 0169
		// Cached ID for virtual calls; zero means it has not been looked up yet.
		static IntPtr id_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='AxisTooltipsBehavior']/method[@name='updateXAxisTooltip' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisTooltip'] and parameter[2][@type='android.graphics.PointF']]"
		[global::Android.Runtime.Register ("updateXAxisTooltip", "(Lcom/scichart/charting/visuals/axes/IAxisTooltip;Landroid/graphics/PointF;)V", "GetUpdateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_Handler")]
		protected override unsafe void UpdateXAxisTooltip (global::SciChart.Charting.Visuals.Axes.IAxisTooltip tooltip, global::Android.Graphics.PointF point)
		{
			if (id_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "updateXAxisTooltip", "(Lcom/scichart/charting/visuals/axes/IAxisTooltip;Landroid/graphics/PointF;)V");
			// Arguments in the order of the Java signature: tooltip first, then point.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (tooltip);
			__args [1] = new JValue (point);
			// For the exact type a virtual Java call is correct. For a subclass the Java peer's
			// override forwards back into managed code, so a managed override calling base would
			// loop; the non-virtual call reaches this class's Java implementation instead, looking
			// up its method ID again on each call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateXAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateXAxisTooltip", "(Lcom/scichart/charting/visuals/axes/IAxisTooltip;Landroid/graphics/PointF;)V"), __args);
		}
		// Cached delegate for the Y-axis callback, built the same way as the X-axis one.
		static Delegate? cb_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_;
#pragma warning disable 0169
		// The runtime looks up this handler by the name given in the Register attribute of
		// UpdateYAxisTooltip.
		static Delegate GetUpdateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_Handler ()
		{
			if (cb_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ == null)
				cb_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_);
			return cb_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_;
		}
		static void n_UpdateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tooltip, IntPtr native_point)
		{
			// Same ownership rule as the X-axis callback: the caller keeps the references, and the
			// `!` assumes they are non-null.
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Modifiers.Behaviors.AxisTooltipsBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tooltip = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisTooltip> (native_tooltip, JniHandleOwnership.DoNotTransfer)!;
			var point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_point, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a managed override of UpdateYAxisTooltip runs.
			__this.UpdateYAxisTooltip (tooltip, point);
		}
#pragma warning restore 0169
		static IntPtr id_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='AxisTooltipsBehavior']/method[@name='updateYAxisTooltip' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisTooltip'] and parameter[2][@type='android.graphics.PointF']]"
		[global::Android.Runtime.Register ("updateYAxisTooltip", "(Lcom/scichart/charting/visuals/axes/IAxisTooltip;Landroid/graphics/PointF;)V", "GetUpdateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_Handler")]
		protected override unsafe void UpdateYAxisTooltip (global::SciChart.Charting.Visuals.Axes.IAxisTooltip tooltip, global::Android.Graphics.PointF point)
		{
			// The Y method has the same (IAxisTooltip, PointF) signature as the X method but a
			// separate cached ID.
			if (id_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "updateYAxisTooltip", "(Lcom/scichart/charting/visuals/axes/IAxisTooltip;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (tooltip);
			__args [1] = new JValue (point);
			// Same dispatch rule as UpdateXAxisTooltip: virtual for the exact type, non-virtual
			// against ThresholdClass for subclasses, so a base call cannot re-enter the managed
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateYAxisTooltip_Lcom_scichart_charting_visuals_axes_IAxisTooltip_Landroid_graphics_PointF_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateYAxisTooltip", "(Lcom/scichart/charting/visuals/axes/IAxisTooltip;Landroid/graphics/PointF;)V"), __args);
		}
	}
}
