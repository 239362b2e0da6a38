/*
 * Wraps a Java solid-colour brush object: it builds the object from one packed colour int and
 * forwards getColor, isVisible and initPaint to it through cached JNI method IDs. Each constructor
 * overload reduces its colour to the int form. A managed subclass gets a Java object of its own
 * registered type, and member calls pick virtual or nonvirtual dispatch by comparing the runtime
 * type with ThresholdType.
 */
using System;
using Android.Runtime;

namespace SciChart.Drawing.Common {


	/// <summary>
	///     Solid brush style used for fill in Chart rendering. For more details see:
	///     <a href="https://developer.android.com/reference/android/graphics/Paint.html">Paint</a>
	///     Its color field stores a combined color and alpha channel in packed format
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidBrushStyle']"
	[global::Android.Runtime.Register ("com/scichart/drawing/common/SolidBrushStyle", DoNotGenerateAcw=true)]
	public class SolidBrushStyle : global::SciChart.Drawing.Common.BrushStyle {
		/// <summary>
		/// Cache slot for the Java class reference. FindClass fills it on the first class_ref read
		/// and returns the cached value afterwards.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/drawing/common/SolidBrushStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used with ThresholdType so that a managed subclass calls this Java class's methods
		/// nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SolidBrushStyle); }
		}

		/// <summary>
		/// Wraps an existing Java object handed over from Java. The transfer argument decides who
		/// releases the passed reference.
		/// </summary>
		protected SolidBrushStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the single-int Java constructor, resolved the first time the exact class is
		/// constructed.
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidBrushStyle']/constructor[@name='SolidBrushStyle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe SolidBrushStyle (int color) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, construction stops here so that no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(I)V";
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (color);
			// A managed subclass is created from its own registered Java type with the "(I)V"
			// signature. This way Java-side calls on it come back to the subclass's overrides.
			if (GetType () != typeof (SolidBrushStyle)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Only the exact class reaches this point, where it uses the cached constructor ID on
			// class_ref.
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		/// <summary>
		/// Caches the delegate that Java's getColor calls are routed through. It is created once
		/// and then reused.
		/// </summary>
		static Delegate cb_getColor;
#pragma warning disable 0169
		static Delegate GetGetColorHandler ()
		{
			if (cb_getColor == null)
				cb_getColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColor);
			return cb_getColor;
		}

		/// <summary>
		/// Called from Java: it looks up the managed wrapper for native__this without taking
		/// ownership and returns its Color, so a managed override answers the Java call.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Drawing.Common.SolidBrushStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.SolidBrushStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}
#pragma warning restore 0169

		static IntPtr id_getColor;
		public override int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidBrushStyle']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				// For the exact type the call is virtual. For a subclass it is nonvirtual on this
				// Java class, so a managed override calling base does not re-enter itself. The
				// nonvirtual path resolves its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
			}
		}

		static Delegate cb_isVisible;
#pragma warning disable 0169
		/// <summary>
		/// Same once-only delegate cache, here for isVisible.
		/// </summary>
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisible);
			return cb_isVisible;
		}

		/// <summary>
		/// Java-to-managed bridge for isVisible. It borrows the reference and returns the managed
		/// property value.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Drawing.Common.SolidBrushStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.SolidBrushStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVisible;
		}
#pragma warning restore 0169

		static IntPtr id_isVisible;
		public override bool IsVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidBrushStyle']/method[@name='isVisible' and count(parameter)=0]"
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				// Uses the same virtual or nonvirtual choice as Color, with the "()Z" boolean
				// signature.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isVisible);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVisible", "()Z"));
			}
		}

		static Delegate cb_initPaint_Landroid_graphics_Paint_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Once-only delegate cache for the initPaint callback.
		/// </summary>
		static Delegate GetInitPaint_Landroid_graphics_Paint_IIIIHandler ()
		{
			if (cb_initPaint_Landroid_graphics_Paint_IIII == null)
				cb_initPaint_Landroid_graphics_Paint_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_InitPaint_Landroid_graphics_Paint_IIII);
			return cb_initPaint_Landroid_graphics_Paint_IIII;
		}

		/// <summary>
		/// Maps the brush handle and the Paint handle to managed wrappers without taking ownership
		/// of either, then calls InitPaint so that a managed override can set up the paint.
		/// </summary>
		static void n_InitPaint_Landroid_graphics_Paint_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_paint, int x, int y, int width, int height)
		{
			global::SciChart.Drawing.Common.SolidBrushStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.SolidBrushStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Paint p_paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer);
			__this.InitPaint (p_paint, x, y, width, height);
		}
#pragma warning restore 0169

		static IntPtr id_initPaint_Landroid_graphics_Paint_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidBrushStyle']/method[@name='initPaint' and count(parameter)=5 and parameter[1][@type='android.graphics.Paint'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("initPaint", "(Landroid/graphics/Paint;IIII)V", "GetInitPaint_Landroid_graphics_Paint_IIIIHandler")]
		public override unsafe void InitPaint (global::Android.Graphics.Paint paint, int x, int y, int width, int height)
		{
			if (id_initPaint_Landroid_graphics_Paint_IIII == IntPtr.Zero)
				id_initPaint_Landroid_graphics_Paint_IIII = JNIEnv.GetMethodID (class_ref, "initPaint", "(Landroid/graphics/Paint;IIII)V");
			// The argument slots follow "(Landroid/graphics/Paint;IIII)V": the paint, then x, y,
			// width and height.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (paint);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			__args [3] = new JValue (width);
			__args [4] = new JValue (height);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initPaint_Landroid_graphics_Paint_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPaint", "(Landroid/graphics/Paint;IIII)V"), __args);
		}

		/// <summary>
		/// Packs the colour with ToArgb, which already returns an int. For example, opaque blue
		/// gives 0xFF0000FF, or -16776961.
		/// </summary>
		public SolidBrushStyle (global::System.Drawing.Color color) : this ((int)color.ToArgb ()) { }

		/// <summary>
		/// Reinterprets the uint's bits as an int, which in the default unchecked context means
		/// 0xFFFF0000u becomes -65536. This lets ARGB hex literals with a full alpha byte be passed
		/// without a cast.
		/// </summary>
		public SolidBrushStyle (uint color) : this ((int)color) { }
	}
}
