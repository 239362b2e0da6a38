/*
 * Wraps a Java radial gradient brush object so managed code can build it, read and write its
 * centre, radius, colour and stop fields, and call its getColor, isVisible and initPaint methods.
 * Each property and method first resolves a JNI field or method ID, caches it in a static field,
 * and then reads, writes or calls through the object's Handle. The constructors create the Java
 * object and attach it before any member is used. A managed subclass gets the Java object of its
 * own registered type. Calls coming back from Java reach the managed members through the n_
 * callbacks.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace SciChart.Drawing.Common {


	/// <summary>
	///     BrushStyle that works like GRadialGradient. More info here 
	///     <a href="https://developer.android.com/reference/android/graphics/RadialGradient.html">RadialGradient</a>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']"
	[global::Android.Runtime.Register ("com/scichart/drawing/common/RadialGradientBrushStyle", DoNotGenerateAcw=true)]
	public class RadialGradientBrushStyle : global::SciChart.Drawing.Common.BrushStyle {
		/// <summary>
		/// Cached JNI field IDs, one per Java field. Each is looked up on first access and then
		/// reused, and IntPtr.Zero means not yet resolved. They are static because a field ID
		/// belongs to the Java class, not to one instance.
		/// </summary>
		static IntPtr centerX_jfieldId;
		static IntPtr centerY_jfieldId;
		static IntPtr colors_jfieldId;
		static IntPtr radiusX_jfieldId;
		static IntPtr radiusY_jfieldId;
		static IntPtr stops_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/field[@name='centerX']"
		[Register ("centerX")]
		public float CenterX {
			get {
				// The descriptor "F" selects the Java float field. A lookup with a descriptor that
				// does not match the field's type fails.
				if (centerX_jfieldId == IntPtr.Zero)
					centerX_jfieldId = JNIEnv.GetFieldID (class_ref, "centerX", "F");
				// Reads straight from the Java object on every access, so a change made on the
				// Java side shows up on the next read.
				return JNIEnv.GetFloatField (Handle, centerX_jfieldId);
			}
			set {
				if (centerX_jfieldId == IntPtr.Zero)
					centerX_jfieldId = JNIEnv.GetFieldID (class_ref, "centerX", "F");
				try {
					// Writes into the Java object behind Handle. The managed wrapper holds no
					// value of its own.
					JNIEnv.SetField (Handle, centerX_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/field[@name='centerY']"
		[Register ("centerY")]
		public float CenterY {
			get {
				if (centerY_jfieldId == IntPtr.Zero)
					centerY_jfieldId = JNIEnv.GetFieldID (class_ref, "centerY", "F");
				return JNIEnv.GetFloatField (Handle, centerY_jfieldId);
			}
			set {
				if (centerY_jfieldId == IntPtr.Zero)
					centerY_jfieldId = JNIEnv.GetFieldID (class_ref, "centerY", "F");
				try {
					JNIEnv.SetField (Handle, centerY_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/field[@name='colors']"
		[Register ("colors")]
		public global::System.Collections.Generic.IList<int> Colors {
			get {
				// "[I" is the JNI descriptor for int[]. The entries are packed ARGB ints, as the
				// Color[] constructor below produces with ToArgb.
				if (colors_jfieldId == IntPtr.Zero)
					colors_jfieldId = JNIEnv.GetFieldID (class_ref, "colors", "[I");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, colors_jfieldId);
				// GetObjectField returns a local reference. TransferLocalRef hands it to the
				// returned JavaArray wrapper, which takes over releasing it.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (colors_jfieldId == IntPtr.Zero)
					colors_jfieldId = JNIEnv.GetFieldID (class_ref, "colors", "[I");
				// A local reference to a Java int array built from the list. It lives only for
				// this setter.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, colors_jfieldId, native_value);
				} finally {
					// The local reference is deleted in finally, even if SetField throws, so
					// references do not pile up. The Java field keeps its own reference to the
					// array once it is set.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/field[@name='radiusX']"
		[Register ("radiusX")]
		public float RadiusX {
			get {
				if (radiusX_jfieldId == IntPtr.Zero)
					radiusX_jfieldId = JNIEnv.GetFieldID (class_ref, "radiusX", "F");
				return JNIEnv.GetFloatField (Handle, radiusX_jfieldId);
			}
			set {
				if (radiusX_jfieldId == IntPtr.Zero)
					radiusX_jfieldId = JNIEnv.GetFieldID (class_ref, "radiusX", "F");
				try {
					JNIEnv.SetField (Handle, radiusX_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/field[@name='radiusY']"
		[Register ("radiusY")]
		public float RadiusY {
			get {
				if (radiusY_jfieldId == IntPtr.Zero)
					radiusY_jfieldId = JNIEnv.GetFieldID (class_ref, "radiusY", "F");
				// Uses the same lazy-ID read pattern as the other float fields. Only the field
				// name differs.
				return JNIEnv.GetFloatField (Handle, radiusY_jfieldId);
			}
			set {
				if (radiusY_jfieldId == IntPtr.Zero)
					radiusY_jfieldId = JNIEnv.GetFieldID (class_ref, "radiusY", "F");
				try {
					JNIEnv.SetField (Handle, radiusY_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/field[@name='stops']"
		[Register ("stops")]
		public global::System.Collections.Generic.IList<float> Stops {
			get {
				if (stops_jfieldId == IntPtr.Zero)
					stops_jfieldId = JNIEnv.GetFieldID (class_ref, "stops", "[F");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, stops_jfieldId);
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (stops_jfieldId == IntPtr.Zero)
					stops_jfieldId = JNIEnv.GetFieldID (class_ref, "stops", "[F");
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, stops_jfieldId, native_value);
				} finally {
					// Releases the temporary local reference whether or not the field write
					// succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name. FindClass stores the result in
		/// java_class_handle on the first call and reuses it afterwards, so the lookup cost is paid
		/// once.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/drawing/common/RadialGradientBrushStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this lets the overrides below tell whether the instance is
		/// exactly this class. For a managed subclass they make nonvirtual calls against this Java
		/// class instead.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RadialGradientBrushStyle); }
		}

		/// <summary>
		/// Wraps an already existing Java object. The transfer argument says whether this wrapper
		/// takes over the passed reference.
		/// </summary>
		protected RadialGradientBrushStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the (FFFFII) Java constructor, resolved the first time the exact
		/// class is built.
		/// </summary>
		static IntPtr id_ctor_FFFFII;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/constructor[@name='RadialGradientBrushStyle' and count(parameter)=6 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "(FFFFII)V", "")]
		public unsafe RadialGradientBrushStyle (float centerX, float centerY, float radiusX, float radiusY, int centerColor, int edgeColor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so a second Java object is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(FFFFII)V";
			// The six slots must follow the order of "(FFFFII)V": centerX, centerY, radiusX,
			// radiusY, then the centre and edge colours.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (centerX);
			__args [1] = new JValue (centerY);
			__args [2] = new JValue (radiusX);
			__args [3] = new JValue (radiusY);
			__args [4] = new JValue (centerColor);
			__args [5] = new JValue (edgeColor);
			// For a managed subclass, the Java instance is created from the subclass's registered
			// Java type with the same signature, so Java-side calls reach the subclass.
			// FinishCreateInstance then runs the Java constructor on it.
			if (GetType () != typeof (RadialGradientBrushStyle)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Only the exact class reaches this point. It uses the cached constructor ID on
			// class_ref.
			if (id_ctor_FFFFII == IntPtr.Zero)
				id_ctor_FFFFII = JNIEnv.GetMethodID (class_ref, "<init>", "(FFFFII)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_FFFFII, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FFFFII, __args);
		}

		static IntPtr id_ctor_FFFFarrayIarrayF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/constructor[@name='RadialGradientBrushStyle' and count(parameter)=6 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='int[]'] and parameter[6][@type='float[]']]"
		[Register (".ctor", "(FFFF[I[F)V", "")]
		public unsafe RadialGradientBrushStyle (float centerX, float centerY, float radiusX, float radiusY, int[] colors, float[] stops) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed arrays are copied into new Java arrays because a JNI constructor call
			// can only take Java references.
			IntPtr native_colors = JNIEnv.NewArray (colors);
			IntPtr native_stops = JNIEnv.NewArray (stops);
			try {
				const string __id = "(FFFF[I[F)V";
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (centerX);
				__args [1] = new JValue (centerY);
				__args [2] = new JValue (radiusX);
				__args [3] = new JValue (radiusY);
				__args [4] = new JValue (native_colors);
				__args [5] = new JValue (native_stops);
				if (GetType () != typeof (RadialGradientBrushStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_FFFFarrayIarrayF == IntPtr.Zero)
					id_ctor_FFFFarrayIarrayF = JNIEnv.GetMethodID (class_ref, "<init>", "(FFFF[I[F)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_FFFFarrayIarrayF, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FFFFarrayIarrayF, __args);
			} finally {
				// After the Java constructor returns or throws, the Java array contents are copied
				// back into the caller's arrays and the local references are released. A null
				// array skips both steps.
				if (colors != null) {
					JNIEnv.CopyArray (native_colors, colors);
					JNIEnv.DeleteLocalRef (native_colors);
				}
				if (stops != null) {
					JNIEnv.CopyArray (native_stops, stops);
					JNIEnv.DeleteLocalRef (native_stops);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getColor callback. GetGetColorHandler creates it
		/// once and returns the same instance afterwards.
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
		/// Runs when Java calls getColor on an object backed by a managed subclass. It finds the
		/// managed wrapper for native__this without taking ownership of that reference, then reads
		/// Color, which a subclass may override.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Drawing.Common.RadialGradientBrushStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.RadialGradientBrushStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}
#pragma warning restore 0169

		static IntPtr id_getColor;
		public override int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				// For the exact type this is a normal virtual call. For a subclass it is a
				// nonvirtual call to this Java class's getColor, so a managed override that calls
				// base does not loop back through Java into itself. The method ID for the
				// nonvirtual path is looked up on every call rather than cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
			}
		}

		static Delegate cb_isVisible;
#pragma warning disable 0169
		/// <summary>
		/// Same once-only delegate cache as GetGetColorHandler, here for isVisible.
		/// </summary>
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisible);
			return cb_isVisible;
		}

		/// <summary>
		/// Java-to-managed bridge for isVisible. It borrows the reference to native__this and
		/// returns the managed IsVisible value.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Drawing.Common.RadialGradientBrushStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.RadialGradientBrushStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVisible;
		}
#pragma warning restore 0169

		static IntPtr id_isVisible;
		public override bool IsVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/method[@name='isVisible' and count(parameter)=0]"
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				// Uses the same exact-type versus subclass dispatch as Color, with the "()Z"
				// boolean signature.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isVisible);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVisible", "()Z"));
			}
		}

		static Delegate cb_initPaint_Landroid_graphics_Paint_IIII;
#pragma warning disable 0169
		static Delegate GetInitPaint_Landroid_graphics_Paint_IIIIHandler ()
		{
			if (cb_initPaint_Landroid_graphics_Paint_IIII == null)
				cb_initPaint_Landroid_graphics_Paint_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_InitPaint_Landroid_graphics_Paint_IIII);
			return cb_initPaint_Landroid_graphics_Paint_IIII;
		}

		/// <summary>
		/// Java-to-managed bridge for initPaint. It maps both the brush handle and the Paint handle
		/// to managed wrappers without taking ownership of either, then calls InitPaint, which a
		/// subclass may override.
		/// </summary>
		static void n_InitPaint_Landroid_graphics_Paint_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_paint, int x, int y, int width, int height)
		{
			global::SciChart.Drawing.Common.RadialGradientBrushStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.RadialGradientBrushStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Paint p_paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer);
			__this.InitPaint (p_paint, x, y, width, height);
		}
#pragma warning restore 0169

		static IntPtr id_initPaint_Landroid_graphics_Paint_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientBrushStyle']/method[@name='initPaint' and count(parameter)=5 and parameter[1][@type='android.graphics.Paint'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("initPaint", "(Landroid/graphics/Paint;IIII)V", "GetInitPaint_Landroid_graphics_Paint_IIIIHandler")]
		public override unsafe void InitPaint (global::Android.Graphics.Paint paint, int x, int y, int width, int height)
		{
			if (id_initPaint_Landroid_graphics_Paint_IIII == IntPtr.Zero)
				id_initPaint_Landroid_graphics_Paint_IIII = JNIEnv.GetMethodID (class_ref, "initPaint", "(Landroid/graphics/Paint;IIII)V");
			// The five slots follow the "(Landroid/graphics/Paint;IIII)V" signature: the paint
			// first, then x, y, width and height.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (paint);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			__args [3] = new JValue (width);
			__args [4] = new JValue (height);
			// Uses the same dispatch rule as Color, so a managed override calling base reaches the
			// Java implementation directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initPaint_Landroid_graphics_Paint_IIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPaint", "(Landroid/graphics/Paint;IIII)V"), __args);
		}

		/// <summary>
		/// Converts each System.Drawing.Color to a packed ARGB int and then uses the int[]
		/// constructor. For example, opaque red becomes 0xFFFF0000, which is -65536 as an int. A
		/// null colors array throws from Select before any Java object is made.
		/// </summary>
		public RadialGradientBrushStyle (float centerX, float centerY, float radiusX, float radiusY, global::System.Drawing.Color[] colors, float[] stops) : 
				this (centerX, centerY, radiusX, radiusY, colors.Select (x => x.ToArgb ()).ToArray (), stops)
		{
		}

		/// <summary>
		/// Two-colour form: startColor goes into the centre-colour slot and endColor into the
		/// edge-colour slot of the (FFFFII) constructor, each converted with ToArgb.
		/// </summary>
		public RadialGradientBrushStyle (float centerX, float centerY, float radiusX, float radiusY, global::System.Drawing.Color startColor, global::System.Drawing.Color endColor) : 
				this (centerX, centerY, radiusX, radiusY, startColor.ToArgb (), endColor.ToArgb ())
		{
		}
	}
}
