/*
 * Wraps a Java pen object whose strokes are drawn with a texture brush: it exposes that brush as a
 * field property, builds the object from the brush, an anti-aliasing flag, a thickness and a dash
 * array, and forwards getColor. The Context overload first turns the thickness from
 * density-independent pixels into pixels and then calls the four-argument constructor. Field and
 * method IDs are cached in statics on first use, and a managed subclass gets its own registered
 * Java type.
 */
using System;
using Android.Runtime;
using Android.Util;

namespace SciChart.Drawing.Common {


	/// <summary>
	///     Pen style that draws strokes with a <see cref="T:SciChart.Drawing.Common.TextureBrushStyle" />
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='TexturePenStyle']"
	[global::Android.Runtime.Register ("com/scichart/drawing/common/TexturePenStyle", DoNotGenerateAcw=true)]
	public class TexturePenStyle : global::SciChart.Drawing.Common.PenStyle {
		/// <summary>
		/// Cached JNI field ID for the brush field, resolved on first get or set.
		/// </summary>
		static IntPtr textureBrushStyle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='TexturePenStyle']/field[@name='textureBrushStyle']"
		[Register ("textureBrushStyle")]
		public global::SciChart.Drawing.Common.TextureBrushStyle TextureBrushStyle {
			get {
				if (textureBrushStyle_jfieldId == IntPtr.Zero)
					textureBrushStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "textureBrushStyle", "Lcom/scichart/drawing/common/TextureBrushStyle;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, textureBrushStyle_jfieldId);
				// GetObject takes over the local reference returned by GetObjectField and yields
				// the managed wrapper for that brush.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.TextureBrushStyle> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (textureBrushStyle_jfieldId == IntPtr.Zero)
					textureBrushStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "textureBrushStyle", "Lcom/scichart/drawing/common/TextureBrushStyle;");
				// A temporary local reference to the brush's Java object, used only for the field
				// write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, textureBrushStyle_jfieldId, native_value);
				} finally {
					// Released in finally so the temporary reference does not outlive the setter.
					// The field keeps its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr java_class_handle;
		/// <summary>
		/// Finds the Java class once, caches it in java_class_handle and returns the cached handle
		/// afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/drawing/common/TexturePenStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType so that Color calls made from a managed subclass go
		/// nonvirtually to this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TexturePenStyle); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected TexturePenStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_drawing_common_TextureBrushStyle_ZFarrayF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='TexturePenStyle']/constructor[@name='TexturePenStyle' and count(parameter)=4 and parameter[1][@type='com.scichart.drawing.common.TextureBrushStyle'] and parameter[2][@type='boolean'] and parameter[3][@type='float'] and parameter[4][@type='float[]']]"
		[Register (".ctor", "(Lcom/scichart/drawing/common/TextureBrushStyle;ZF[F)V", "")]
		public unsafe TexturePenStyle (global::SciChart.Drawing.Common.TextureBrushStyle textureBrushStyle, bool antiAliasing, float thickness, float[] strokeDashArray) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a Java peer already exists, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed dash array is copied into a new Java float array because the JNI call
			// can only take Java references.
			IntPtr native_strokeDashArray = JNIEnv.NewArray (strokeDashArray);
			try {
				const string __id = "(Lcom/scichart/drawing/common/TextureBrushStyle;ZF[F)V";
				// Slot order must match "(Lcom/scichart/drawing/common/TextureBrushStyle;ZF[F)V":
				// the brush, the flag, the thickness, then the dash array.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (textureBrushStyle);
				__args [1] = new JValue (antiAliasing);
				__args [2] = new JValue (thickness);
				__args [3] = new JValue (native_strokeDashArray);
				// A managed subclass is created from its own registered Java type so that Java
				// calls reach its overrides.
				if (GetType () != typeof (TexturePenStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Lcom_scichart_drawing_common_TextureBrushStyle_ZFarrayF == IntPtr.Zero)
					id_ctor_Lcom_scichart_drawing_common_TextureBrushStyle_ZFarrayF = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/drawing/common/TextureBrushStyle;ZF[F)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_drawing_common_TextureBrushStyle_ZFarrayF, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_drawing_common_TextureBrushStyle_ZFarrayF, __args);
			} finally {
				// After construction, or if it throws, the Java array contents are copied back
				// into strokeDashArray and the local reference is freed. A null dash array skips
				// both steps.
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
		/// Called from Java: it borrows native__this, finds the managed wrapper and returns its
		/// Color, which a subclass may override.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Drawing.Common.TexturePenStyle __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.TexturePenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}
#pragma warning restore 0169

		static IntPtr id_getColor;
		public override int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.common']/class[@name='TexturePenStyle']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				if (id_getColor == IntPtr.Zero)
					id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
				// The exact type calls getColor virtually. A subclass calls it nonvirtually on
				// this Java class so that a base call from an override does not loop back.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColor", "()I"));
			}
		}

		/// <summary>
		/// Converts the thickness from density-independent pixels to pixels using the context's
		/// display metrics. For example, 1 dip at a density of 2 gives a stroke 2 pixels wide. A
		/// null context throws when its Resources are read.
		/// </summary>
		public TexturePenStyle (global::Android.Content.Context context, global::SciChart.Drawing.Common.TextureBrushStyle textureBrushStyle, bool antiAliasing = true, float thickness = 1f, float[] strokeDashArray = null) : 
				this (textureBrushStyle, antiAliasing, TypedValue.ApplyDimension (ComplexUnitType.Dip, thickness, context.Resources.DisplayMetrics), strokeDashArray)
		{
		}

	}
}
