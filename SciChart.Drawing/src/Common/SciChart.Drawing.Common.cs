/*
 * Wraps three Java pen-style classes (linear gradient, radial gradient and solid color) so managed
 * code can create them and read their color and gradient state through JNI. Each class resolves
 * its Java class through class_ref. On first use it caches field and method IDs in static IntPtr
 * fields, so later calls skip the lookup. Constructors marshal their arguments into a JValue array
 * and create the Java peer, taking a different path when the runtime type is a managed subclass.
 * The Color getter and its n_GetColor callback work as a pair: Java calls reach managed overrides
 * through the callback, and managed calls go out to Java. Overloads that take a Context convert a
 * thickness in display units to pixels before delegating.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
namespace SciChart.Drawing.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='LinearGradientPenStyle']"
	[Register ("com/scichart/drawing/common/LinearGradientPenStyle", DoNotGenerateAcw=true)]
	public class LinearGradientPenStyle : SciChart.Drawing.Common.PenStyle {
		/// <summary>
		/// Field ID filled on the first GradientStyle access. Zero means it has not been looked up
		/// yet, and the getter and setter fill it the same way.
		/// </summary>
		static IntPtr id_gradientStyle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='LinearGradientPenStyle']/field[@name='gradientStyle']"
		[Register ("gradientStyle")]
		public SciChart.Drawing.Common.LinearGradientBrushStyle GradientStyle {
			get {
				if (id_gradientStyle_jfieldId == IntPtr.Zero)
					id_gradientStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "gradientStyle", "Lcom/scichart/drawing/common/LinearGradientBrushStyle;");
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper, so this getter makes no separate DeleteLocalRef call.
				return GetObject<SciChart.Drawing.Common.LinearGradientBrushStyle> (JNIEnv.GetObjectField (Handle, id_gradientStyle_jfieldId), JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (id_gradientStyle_jfieldId == IntPtr.Zero)
					id_gradientStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "gradientStyle", "Lcom/scichart/drawing/common/LinearGradientBrushStyle;");
				// ToLocalJniHandle yields a local reference that this setter owns. The finally
				// block releases it even if SetField throws, so repeated sets do not pile up local
				// references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_gradientStyle_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			} 
		}

		/// <summary>
		/// FindClass fills this handle through its ref argument. Every field, method and
		/// constructor lookup in this class goes through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/drawing/common/LinearGradientPenStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding ends and managed subclasses
		/// begin. The Color getter compares the runtime type with ThresholdType to choose virtual
		/// or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (LinearGradientPenStyle); }
		}

		/// <summary>
		/// Cached constructor method ID, used only when the runtime type is exactly
		/// LinearGradientPenStyle.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_drawing_common_LinearGradientBrushStyle_ZFarrayF;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='LinearGradientPenStyle']/constructor[@name='LinearGradientPenStyle' and count(parameter)=4 and parameter[1][@type='com.scichart.drawing.common.LinearGradientBrushStyle'] and parameter[2][@type='boolean'] and parameter[3][@type='float'] and parameter[4][@type='float[]']]"
		[Register (".ctor", "(Lcom/scichart/drawing/common/LinearGradientBrushStyle;ZF[F)V", "")]
		public unsafe LinearGradientPenStyle (SciChart.Drawing.Common.LinearGradientBrushStyle gradientStyle, bool antiAliasing, float thickness, float[] strokeDashArray) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java peer is already attached, so the body returns
			// without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed dash array into a new Java float array, which is passed as the
			// fourth constructor argument.
			IntPtr native_strokeDashArray = JNIEnv.NewArray (strokeDashArray);
			try {
				JValue* __jargs = stackalloc JValue [4];
				__jargs [0] = new JValue (gradientStyle);
				__jargs [1] = new JValue (antiAliasing);
				__jargs [2] = new JValue (thickness);
				__jargs [3] = new JValue (native_strokeDashArray);
				
				// A managed subclass needs its own Java peer type, so creation goes through the
				// runtime type and signature string instead of this class's cached constructor ID.
				// StartCreateInstance allocates the object, and FinishCreateInstance then runs the
				// Java constructor on it.
				if (GetType () != typeof (LinearGradientPenStyle)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/drawing/common/LinearGradientBrushStyle;ZF[F)V", __jargs),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/drawing/common/LinearGradientBrushStyle;ZF[F)V", __jargs);
					return;
				}

				if (id_ctor_Lcom_scichart_drawing_common_LinearGradientBrushStyle_ZFarrayF == IntPtr.Zero)
					id_ctor_Lcom_scichart_drawing_common_LinearGradientBrushStyle_ZFarrayF = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/drawing/common/LinearGradientBrushStyle;ZF[F)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_drawing_common_LinearGradientBrushStyle_ZFarrayF, __jargs), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_drawing_common_LinearGradientBrushStyle_ZFarrayF, __jargs);
			} finally {
				// After the Java constructor runs, its array is copied back into strokeDashArray
				// so any change made on the Java side is visible to the caller, and then the local
				// reference is dropped. A null array skips both steps.
				if (strokeDashArray != null) {
					JNIEnv.CopyArray (native_strokeDashArray, strokeDashArray);
					JNIEnv.DeleteLocalRef (native_strokeDashArray);
				}
			}
		}

		static Delegate cb_getColor;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Color. It builds the native-callable
		/// delegate on the first call and returns the same one afterwards.
		/// </summary>
		static Delegate GetGetColorHandler ()
		{
			if (cb_getColor == null)
				cb_getColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColor);
			return cb_getColor;
		}

		/// <summary>
		/// Entry point when Java calls getColor on the peer. DoNotTransfer is used because the
		/// caller still owns native__this. The call goes to the managed Color, which may be a
		/// subclass override.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			SciChart.Drawing.Common.LinearGradientPenStyle __this = GetObject<SciChart.Drawing.Common.LinearGradientPenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}
#pragma warning restore 0169

		static IntPtr id_getColor;
		public override int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='LinearGradientPenStyle']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				// When the object is exactly this type, a plain virtual call is enough. For a
				// managed subclass, a nonvirtual call runs the Java implementation directly, so a
				// subclass calling base.Color does not bounce back through n_GetColor into its own
				// override. That path looks up the method ID on every call instead of using
				// id_getColor.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class how to treat ownership
		/// of javaReference.
		/// </summary>
		protected LinearGradientPenStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Converts thickness from dip to pixels with the context's display metrics, then calls the
		/// four-argument constructor. For example, thickness 1.5 on a screen with density 2 gives 3
		/// pixels. The defaults give an anti-aliased 1 dip pen with no dash pattern. context must
		/// not be null, since its Resources are read.
		/// </summary>
		public LinearGradientPenStyle (global::Android.Content.Context context, global::SciChart.Drawing.Common.LinearGradientBrushStyle linearGradientBrushStyle, bool antiAliasing = true, float thickness = 1f, float[] strokeDashArray = null) : 
				this (linearGradientBrushStyle, antiAliasing, (float)global::Android.Util.TypedValue.ApplyDimension (global::Android.Util.ComplexUnitType.Dip, thickness, context.Resources.DisplayMetrics), strokeDashArray)
		{
		}
	}
}

namespace SciChart.Drawing.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientPenStyle']"
	[Register ("com/scichart/drawing/common/RadialGradientPenStyle", DoNotGenerateAcw=true)]
	public class RadialGradientPenStyle : SciChart.Drawing.Common.PenStyle {
		/// <summary>
		/// Cached the same way as in the linear variant. The signature string names
		/// RadialGradientBrushStyle and must match the Java field's declared type for GetFieldID to
		/// find it.
		/// </summary>
		static IntPtr id_gradientStyle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientPenStyle']/field[@name='gradientStyle']"
		[Register ("gradientStyle")]
		public SciChart.Drawing.Common.RadialGradientBrushStyle GradientStyle {
			get {
				if (id_gradientStyle_jfieldId == IntPtr.Zero)
					id_gradientStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "gradientStyle", "Lcom/scichart/drawing/common/RadialGradientBrushStyle;");
				// The wrapper takes over the local reference returned by GetObjectField.
				return GetObject<SciChart.Drawing.Common.RadialGradientBrushStyle> (JNIEnv.GetObjectField (Handle, id_gradientStyle_jfieldId), JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (id_gradientStyle_jfieldId == IntPtr.Zero)
					id_gradientStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "gradientStyle", "Lcom/scichart/drawing/common/RadialGradientBrushStyle;");
				// The local handle is deleted in finally whether or not SetField succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_gradientStyle_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			} 
		}

		/// <summary>
		/// FindClass fills this handle through its ref argument; class_ref reads it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/drawing/common/RadialGradientPenStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (RadialGradientPenStyle); }
		}

		static IntPtr id_ctor_Lcom_scichart_drawing_common_RadialGradientBrushStyle_ZFarrayF;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientPenStyle']/constructor[@name='RadialGradientPenStyle' and count(parameter)=4 and parameter[1][@type='com.scichart.drawing.common.RadialGradientBrushStyle'] and parameter[2][@type='boolean'] and parameter[3][@type='float'] and parameter[4][@type='float[]']]"
		[Register (".ctor", "(Lcom/scichart/drawing/common/RadialGradientBrushStyle;ZF[F)V", "")]
		public unsafe RadialGradientPenStyle (SciChart.Drawing.Common.RadialGradientBrushStyle gradientStyle, bool antiAliasing, float thickness, float[] strokeDashArray) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a peer is already attached, as in the linear constructor.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_strokeDashArray = JNIEnv.NewArray (strokeDashArray);
			try {
				JValue* __jargs = stackalloc JValue [4];
				__jargs [0] = new JValue (gradientStyle);
				__jargs [1] = new JValue (antiAliasing);
				__jargs [2] = new JValue (thickness);
				__jargs [3] = new JValue (native_strokeDashArray);
				
				// A subclass creates its own Java peer type by signature string; only the exact
				// type uses the cached constructor ID below.
				if (GetType () != typeof (RadialGradientPenStyle)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/drawing/common/RadialGradientBrushStyle;ZF[F)V", __jargs),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/drawing/common/RadialGradientBrushStyle;ZF[F)V", __jargs);
					return;
				}

				if (id_ctor_Lcom_scichart_drawing_common_RadialGradientBrushStyle_ZFarrayF == IntPtr.Zero)
					id_ctor_Lcom_scichart_drawing_common_RadialGradientBrushStyle_ZFarrayF = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/drawing/common/RadialGradientBrushStyle;ZF[F)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_drawing_common_RadialGradientBrushStyle_ZFarrayF, __jargs), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_drawing_common_RadialGradientBrushStyle_ZFarrayF, __jargs);
			} finally {
				// Copies any Java-side changes back into the caller's array and frees the local
				// array reference; a null array skips both steps.
				if (strokeDashArray != null) {
					JNIEnv.CopyArray (native_strokeDashArray, strokeDashArray);
					JNIEnv.DeleteLocalRef (native_strokeDashArray);
				}
			}
		}

		static Delegate cb_getColor;
#pragma warning disable 0169
		static Delegate GetGetColorHandler ()
		{
			if (cb_getColor == null)
				cb_getColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColor);
			return cb_getColor;
		}

		/// <summary>
		/// Java-to-managed callback. DoNotTransfer leaves ownership of native__this with the
		/// caller.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			SciChart.Drawing.Common.RadialGradientPenStyle __this = GetObject<SciChart.Drawing.Common.RadialGradientPenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}
#pragma warning restore 0169

		static IntPtr id_getColor;
		public override int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='RadialGradientPenStyle']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				// Virtual call for the exact type, nonvirtual call for subclasses, so the Java
				// getColor is not routed back into a managed override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
			}
		}

		protected RadialGradientPenStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Same dip-to-pixel conversion as the linear overload: thickness 2 at density 3 becomes 6
		/// pixels before the four-argument constructor runs.
		/// </summary>
		public RadialGradientPenStyle (global::Android.Content.Context context, global::SciChart.Drawing.Common.RadialGradientBrushStyle radialGradientBrushStyle, bool antiAliasing = true, float thickness = 1f, float[] strokeDashArray = null) : 
				this (radialGradientBrushStyle, antiAliasing, (float)global::Android.Util.TypedValue.ApplyDimension (global::Android.Util.ComplexUnitType.Dip, thickness, context.Resources.DisplayMetrics), strokeDashArray)
		{
		}
	}
}

namespace SciChart.Drawing.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidPenStyle']"
	[Register ("com/scichart/drawing/common/SolidPenStyle", DoNotGenerateAcw=true)]
	public class SolidPenStyle : SciChart.Drawing.Common.PenStyle {
		/// <summary>
		/// Field ID for the Java static DEFAULT_PEN_STYLE, cached like the instance field IDs.
		/// </summary>
		static IntPtr DEFAULT_PEN_STYLE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidPenStyle']/field[@name='DEFAULT_PEN_STYLE']"
		[Register ("DEFAULT_PEN_STYLE")]
		public static SciChart.Drawing.Common.SolidPenStyle DefaultPenStyle {
			get {
				if (DEFAULT_PEN_STYLE_jfieldId == IntPtr.Zero)
					DEFAULT_PEN_STYLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_PEN_STYLE", "Lcom/scichart/drawing/common/SolidPenStyle;");
				// Reads the static field on every access, so callers get a wrapper around whatever
				// the Java field holds at that moment. GetStaticObjectField takes class_ref rather
				// than Handle because there is no instance.
				return Java.Lang.Object.GetObject<SciChart.Drawing.Common.SolidPenStyle>(JNIEnv.GetStaticObjectField (class_ref, DEFAULT_PEN_STYLE_jfieldId), JniHandleOwnership.TransferLocalRef);
			} 
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/drawing/common/SolidPenStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (SolidPenStyle); }
		}

		/// <summary>
		/// Constructor ID used only when the runtime type is exactly SolidPenStyle.
		/// </summary>
		static IntPtr id_ctor_IZFarrayF;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidPenStyle']/constructor[@name='SolidPenStyle' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='float'] and parameter[4][@type='float[]']]"
		[Register (".ctor", "(IZF[F)V", "")]
		public unsafe SolidPenStyle (int color, bool antiAliasing, float thickness, float[] strokeDashArray = null) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached peer means the object already exists, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_strokeDashArray = JNIEnv.NewArray (strokeDashArray);
			try {
				JValue* __jargs = stackalloc JValue [4];
				// color travels as a Java int holding the packed ARGB bits.
				__jargs [0] = new JValue (color);
				__jargs [1] = new JValue (antiAliasing);
				__jargs [2] = new JValue (thickness);
				__jargs [3] = new JValue (native_strokeDashArray);
				
				// A managed subclass is created through its own type and the "(IZF[F)V" signature.
				if (GetType () != typeof (SolidPenStyle)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(IZF[F)V", __jargs),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(IZF[F)V", __jargs);
					return;
				}

				if (id_ctor_IZFarrayF == IntPtr.Zero)
					id_ctor_IZFarrayF = JNIEnv.GetMethodID (class_ref, "<init>", "(IZF[F)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_IZFarrayF, __jargs), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IZFarrayF, __jargs);
			} finally {
				// Copy-back and release happen only when strokeDashArray is non-null; the default
				// null means no dash pattern is passed.
				if (strokeDashArray != null) {
					JNIEnv.CopyArray (native_strokeDashArray, strokeDashArray);
					JNIEnv.DeleteLocalRef (native_strokeDashArray);
				}
			}
		}

		static Delegate cb_getColor;
#pragma warning disable 0169
		static Delegate GetGetColorHandler ()
		{
			if (cb_getColor == null)
				cb_getColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColor);
			return cb_getColor;
		}

		/// <summary>
		/// Called from Java and forwards to the managed Color, which a subclass may override.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			SciChart.Drawing.Common.SolidPenStyle __this = GetObject<SciChart.Drawing.Common.SolidPenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}
#pragma warning restore 0169

		static IntPtr id_getColor;
		public override int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='SolidPenStyle']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				// Nonvirtual dispatch for subclasses keeps base.Color from recursing through
				// n_GetColor.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
			}
		}

		/// <summary>
		/// Wraps an existing Java reference with the given ownership transfer.
		/// </summary>
		protected SolidPenStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reinterprets the uint bits as an int, so 0xFF0000FF becomes -16776961 with the same
		/// bits. Thickness comes before antiAliasing here, the reverse of the int constructor, and
		/// it is passed as given without unit conversion.
		/// </summary>
		public SolidPenStyle(uint color, float thickness = 1f, bool antiAliasing = true, float[] strokeDashArray = null)
			: this((int)color, antiAliasing, thickness, strokeDashArray)
		{
		}

		/// <summary>
		/// ToArgb packs alpha, red, green and blue into one int; for example, opaque red gives the
		/// bits 0xFFFF0000.
		/// </summary>
		public SolidPenStyle(System.Drawing.Color color, float thickness = 1f, bool antiAliasing = true, float[] strokeDashArray = null)
			: this(color.ToArgb(), antiAliasing, thickness, strokeDashArray)
		{
		}

		/// <summary>
		/// Unlike the gradient overloads, the unit can be chosen and defaults to Dip. With
		/// ComplexUnitType.Px the thickness passes through unchanged, and with Dip, 1 at density 2
		/// becomes 2 pixels.
		/// </summary>
		public SolidPenStyle(global::Android.Content.Context context, uint color, bool antiAliasing = true, float thickness = 1f, ComplexUnitType unit = ComplexUnitType.Dip, float[] strokeDashArray = null)
			: this((int)color, antiAliasing, global::Android.Util.TypedValue.ApplyDimension(unit, thickness, context.Resources.DisplayMetrics), strokeDashArray)
		{
		}

		/// <summary>
		/// Same conversion as the previous overload, but the color comes from a
		/// System.Drawing.Color packed with ToArgb.
		/// </summary>
		public SolidPenStyle(global::Android.Content.Context context, global::System.Drawing.Color color, bool antiAliasing = true, float thickness = 1f, ComplexUnitType unit = ComplexUnitType.Dip, float[] strokeDashArray = null)
			: this(color.ToArgb(), antiAliasing, global::Android.Util.TypedValue.ApplyDimension(unit, thickness, context.Resources.DisplayMetrics), strokeDashArray)
		{
		}
	}
}
