/*
 * Lets managed code create the Java pie-chart cross drawable behavior and draw its overlay through
 * JNI. The Java class reference is found once, kept in java_class_handle, and reused by both the
 * constructor and OnDrawOverlay. Method IDs are fetched on first use and kept in static fields.
 * Java reaches a managed OnDrawOverlay override through a delegate that
 * GetOnDrawOverlay_Landroid_graphics_Canvas_Handler builds once, and that delegate wraps
 * n_OnDrawOverlay_Landroid_graphics_Canvas_.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Java.Interop;
using SciChart.Charting.Modifiers;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;
using SciChart.Core.Common;
using SciChart.Core.Observable;
using Java.Lang;
using ObservableCollection = SciChart.Core.Observable.ObservableCollection;

namespace SciChart.Charting.Modifiers.Behaviors
{
	[Register("com/scichart/charting/modifiers/behaviors/PieChartCrossDrawableBehavior", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new[] { "T extends com.scichart.charting.modifiers.PieChartTooltipModifier" })]
	public class PieChartCrossDrawableBehavior : DrawableBehavior
	{
		// JNIEnv.FindClass fills this on the first read of class_ref, and later reads reuse the
		// same class reference.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/PieChartCrossDrawableBehavior", ref PieChartCrossDrawableBehavior.java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType together choose the dispatch. When the runtime type
		// equals ThresholdType, Java calls are virtual. Otherwise they are made non-virtually
		// against ThresholdClass.
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		protected override Type ThresholdType { get { return typeof(PieChartCrossDrawableBehavior); } }

		// Wraps a Java object that already exists. The transfer value says whether this wrapper
		// takes over the given reference.
		protected PieChartCrossDrawableBehavior(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_;
		// Returns early if a handle is already set, as when Java created the object first. For a
		// managed subclass, the Java instance is created from GetType() by constructor signature,
		// so the Java type registered for that subclass is built. Otherwise the cached <init> ID
		// on this class is used. TransferLocalRef hands the new local reference to the wrapper.
		[Register(".ctor", "(Ljava/lang/Class;)V", "")]
		public unsafe PieChartCrossDrawableBehavior(Java.Lang.Class modifierType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot on the stack carries the modifier type to both the create call and
			// the constructor call.
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(modifierType);
			if (GetType() != typeof(PieChartCrossDrawableBehavior))
			{
				SetHandle(
						JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/Class;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle(
					JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_Class_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		static Delegate cb_onDrawOverlay_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		// Found by name through the Register attribute on OnDrawOverlay. It builds the delegate
		// once and returns the cached one afterwards.
		static Delegate GetOnDrawOverlay_Landroid_graphics_Canvas_Handler()
		{
			if (cb_onDrawOverlay_Landroid_graphics_Canvas_ == null)
				cb_onDrawOverlay_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnDrawOverlay_Landroid_graphics_Canvas_);
			return cb_onDrawOverlay_Landroid_graphics_Canvas_;
		}

		// Java calls this when onDrawOverlay runs on a managed subclass. It maps the raw handles
		// to wrappers without taking over their references (DoNotTransfer), then dispatches to the
		// managed override.
		static void n_OnDrawOverlay_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			var __this = Java.Lang.Object.GetObject<PieChartCrossDrawableBehavior>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var canvas = Java.Lang.Object.GetObject<global::Android.Graphics.Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.OnDrawOverlay(canvas);
		}
#pragma warning restore 0169

		static IntPtr id_onDrawOverlay_Landroid_graphics_Canvas_;
		[Register("onDrawOverlay", "(Landroid/graphics/Canvas;)V", "GetOnDrawOverlay_Landroid_graphics_Canvas_Handler")]
		protected override unsafe void OnDrawOverlay(global::Android.Graphics.Canvas canvas)
		{
			if (id_onDrawOverlay_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_onDrawOverlay_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID(class_ref, "onDrawOverlay", "(Landroid/graphics/Canvas;)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(canvas);
			// A subclass that calls base.OnDrawOverlay takes the non-virtual branch. This runs the
			// Java body of this class instead of dispatching back into the subclass override,
			// which would loop.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_onDrawOverlay_Landroid_graphics_Canvas_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onDrawOverlay", "(Landroid/graphics/Canvas;)V"), __args);
		}
	}
}
