/*
 * Exposes a Java drawable behavior to .NET through JNI. The constructor creates the matching Java
 * object, and OnDrawOverlay forwards the canvas to Java's onDrawOverlay. Going the other way, the
 * registered handler getter wraps n_OnDrawOverlay in a delegate; when Java calls onDrawOverlay,
 * that delegate turns the raw handles back into managed objects and calls the virtual
 * OnDrawOverlay. The class reference, method IDs and the delegate are cached in static fields,
 * each filled on first use.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Java.Interop;

namespace SciChart.Charting.Modifiers.Behaviors
{
	[Register("com/scichart/charting/modifiers/behaviors/RolloverVerticalLineDrawableBehavior", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[] { "T extends com.scichart.charting.modifiers.RolloverModifier" })]
	public class RolloverVerticalLineDrawableBehavior : DrawableBehavior
	{
		// Cached Java class reference, filled by JNIEnv.FindClass the first time class_ref is
		// read.
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor_Ljava_lang_Class_;
		private static Delegate cb_onDrawOverlay_Landroid_graphics_Canvas_;
		private static IntPtr id_onDrawOverlay_Landroid_graphics_Canvas_;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/RolloverVerticalLineDrawableBehavior", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(RolloverVerticalLineDrawableBehavior); }
		}

		// Wraps a Java object that already exists instead of creating one; transfer decides how
		// the wrapper treats the handle.
		protected RolloverVerticalLineDrawableBehavior(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Ljava/lang/Class;)V", "")]
		public unsafe RolloverVerticalLineDrawableBehavior(Java.Lang.Class modifierType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so creating
			// another would replace it.
			if (Handle != IntPtr.Zero)
				return;

			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(modifierType);
			// For a managed subclass, the instance is created from the runtime type, so the Java
			// class registered for that subclass is used and Java can reach its overrides.
			if (GetType() != typeof(RolloverVerticalLineDrawableBehavior))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/Class;)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/Class;)V", args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_Class_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_Class_, args);
		}

		private static Delegate GetOnDrawOverlay_Landroid_graphics_Canvas_Handler()
		{
			if (cb_onDrawOverlay_Landroid_graphics_Canvas_ == null)
				cb_onDrawOverlay_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnDrawOverlay_Landroid_graphics_Canvas_));
			return cb_onDrawOverlay_Landroid_graphics_Canvas_;
		}

		// Handles are wrapped with DoNotTransfer because they belong to the JNI call, not to the
		// new wrappers.
		private static void n_OnDrawOverlay_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			RolloverVerticalLineDrawableBehavior self = Java.Lang.Object.GetObject<RolloverVerticalLineDrawableBehavior>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Canvas canvas = Java.Lang.Object.GetObject<Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
			self.OnDrawOverlay(canvas);
		}

		[Register("onDrawOverlay", "(Landroid/graphics/Canvas;)V", "GetOnDrawOverlay_Landroid_graphics_Canvas_Handler")]
		protected override unsafe void OnDrawOverlay(Canvas canvas)
		{
			if (id_onDrawOverlay_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_onDrawOverlay_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID(class_ref, "onDrawOverlay", "(Landroid/graphics/Canvas;)V");

			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(canvas);
			// If the type is exactly this class, a virtual Java call is made. For a subclass, a
			// nonvirtual call on ThresholdClass runs the Java base method, so a managed override
			// that calls base does not loop back into itself.
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_onDrawOverlay_Landroid_graphics_Canvas_, args);
				return;
			}

			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onDrawOverlay", "(Landroid/graphics/Canvas;)V"), args);
		}
	}
}
