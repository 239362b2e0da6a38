/*
 * Wraps one Java pie segment's drawing state (fill brush, stroke pen, title font, formatted label,
 * selection flag, start angle and segment angle) as properties that read and write the Java fields
 * through JNI on each access. Field IDs are resolved lazily by name and signature and cached in
 * statics shared by all instances. Object-valued setters create a temporary local reference and
 * delete it in a finally block, while getters hand the returned local reference to the wrapper
 * they produce. Clear implements ICleanable and, like the constructor, routes calls one way for
 * this exact type and another way for managed subclasses.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/PieSegmentRenderPassData", DoNotGenerateAcw=true)]
	public class PieSegmentRenderPassData : global::Java.Lang.Object, global::SciChart.Core.Framework.ICleanable {

		/// <summary>
		/// Field ID for "fillStyle", typed by its JNI signature as
		/// com.scichart.drawing.common.BrushStyle; if the name or signature does not match the Java
		/// class, GetFieldID fails on first access.
		/// </summary>
		static IntPtr id_fillStyle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='fillStyle']"
		[Register ("fillStyle")]
		public global::SciChart.Drawing.Common.BrushStyle FillStyle {
			get {
				if (id_fillStyle_jfieldId == IntPtr.Zero)
					id_fillStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "fillStyle", "Lcom/scichart/drawing/common/BrushStyle;");
				// GetObject takes ownership of the local reference returned by GetObjectField, so
				// nothing is freed here.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.GetObjectField (Handle, id_fillStyle_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_fillStyle_jfieldId == IntPtr.Zero)
					id_fillStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "fillStyle", "Lcom/scichart/drawing/common/BrushStyle;");
				// The local handle exists only for the SetField call and is deleted in finally,
				// even when SetField throws.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_fillStyle_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr id_formattedLabel_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='formattedLabel']"
		[Register ("formattedLabel")]
		public global::Java.Lang.ICharSequence FormattedLabel {
			get {
				if (id_formattedLabel_jfieldId == IntPtr.Zero)
					id_formattedLabel_jfieldId = JNIEnv.GetFieldID (class_ref, "formattedLabel", "Ljava/lang/CharSequence;");
				// The field is read as a Java CharSequence interface, so callers get an
				// ICharSequence wrapper rather than a .NET string.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.GetObjectField (Handle, id_formattedLabel_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_formattedLabel_jfieldId == IntPtr.Zero)
					id_formattedLabel_jfieldId = JNIEnv.GetFieldID (class_ref, "formattedLabel", "Ljava/lang/CharSequence;");
				// CharSequence.ToLocalJniHandle converts the ICharSequence into a Java
				// CharSequence local reference, which is freed right after the field is written,
				// as in the other object setters.
				IntPtr local_value = global::Android.Runtime.CharSequence.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_formattedLabel_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr id_isSelected_Z;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='isSelected']"
		[Register ("isSelected")]
		public  bool IsSelected {
			get {
				if (id_isSelected_Z == IntPtr.Zero)
					id_isSelected_Z = JNIEnv.GetFieldID (class_ref, "isSelected", "Z");
				// A Java boolean (signature "Z") is read and written directly as a .NET bool, with
				// no references involved.
				return JNIEnv.GetBooleanField (Handle, id_isSelected_Z);
			}
			set {
				if (id_isSelected_Z == IntPtr.Zero)
					id_isSelected_Z = JNIEnv.GetFieldID (class_ref, "isSelected", "Z");
				JNIEnv.SetField (Handle, id_isSelected_Z, value);
			}
		}

		static IntPtr id_segmentAngle_F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='segmentAngle']"
		[Register ("segmentAngle")]
		public  float SegmentAngle {
			// This segment's angle values (segmentAngle here and startAngle below) are Java fields
			// separate from the pass-wide StartAngle on PieDonutRenderPassDataBase, and each has
			// its own cached field ID.
			get {
				if (id_segmentAngle_F == IntPtr.Zero)
					id_segmentAngle_F = JNIEnv.GetFieldID (class_ref, "segmentAngle", "F");
				return JNIEnv.GetFloatField (Handle, id_segmentAngle_F);
			}
			set {
				if (id_segmentAngle_F == IntPtr.Zero)
					id_segmentAngle_F = JNIEnv.GetFieldID (class_ref, "segmentAngle", "F");
				JNIEnv.SetField (Handle, id_segmentAngle_F, value);
			}
		}

		static IntPtr id_startAngle_F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='startAngle']"
		[Register ("startAngle")]
		public  float StartAngle {
			get {
				if (id_startAngle_F == IntPtr.Zero)
					id_startAngle_F = JNIEnv.GetFieldID (class_ref, "startAngle", "F");
				return JNIEnv.GetFloatField (Handle, id_startAngle_F);
			}
			set {
				if (id_startAngle_F == IntPtr.Zero)
					id_startAngle_F = JNIEnv.GetFieldID (class_ref, "startAngle", "F");
				JNIEnv.SetField (Handle, id_startAngle_F, value);
			}
		}

		static IntPtr id_strokeStyle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='strokeStyle']"
		[Register ("strokeStyle")]
		public global::SciChart.Drawing.Common.PenStyle StrokeStyle {
			get {
				if (id_strokeStyle_jfieldId == IntPtr.Zero)
					id_strokeStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeStyle", "Lcom/scichart/drawing/common/PenStyle;");
				// Same ownership rule as FillStyle: the wrapper produced by GetObject takes over
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.GetObjectField (Handle, id_strokeStyle_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_strokeStyle_jfieldId == IntPtr.Zero)
					id_strokeStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeStyle", "Lcom/scichart/drawing/common/PenStyle;");
				// The pen style is passed as a short-lived local reference that is removed in
				// finally once the field holds the value.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_strokeStyle_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr id_titleStyle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/field[@name='titleStyle']"
		[Register ("titleStyle")]
		public global::SciChart.Drawing.Common.FontStyle TitleStyle {
			get {
				if (id_titleStyle_jfieldId == IntPtr.Zero)
					id_titleStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "titleStyle", "Lcom/scichart/drawing/common/FontStyle;");
				// Reads the FontStyle object stored in the Java titleStyle field, taking over the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.GetObjectField (Handle, id_titleStyle_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_titleStyle_jfieldId == IntPtr.Zero)
					id_titleStyle_jfieldId = JNIEnv.GetFieldID (class_ref, "titleStyle", "Lcom/scichart/drawing/common/FontStyle;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_titleStyle_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Hides the inherited class_ref, so every field and method lookup in this class uses the
		/// Java class PieSegmentRenderPassData, cached in java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/PieSegmentRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide in Clear whether a call dispatches virtually
		/// (exact type) or non-virtually to this Java class (managed subclass).
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieSegmentRenderPassData); }
		}

		/// <summary>
		/// Wraps an existing Java segment object; transfer says whether ownership of javaReference
		/// passes to this wrapper.
		/// </summary>
		protected PieSegmentRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/constructor[@name='PieSegmentRenderPassData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PieSegmentRenderPassData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java class registered for that subclass is created
				// instead, so Java calls to clear() can reach an overriding managed Clear through
				// GetClearHandler.
				if (GetType () != typeof (PieSegmentRenderPassData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the Java "()V" constructor run in two steps with SetHandle
				// between them, so the wrapper holds the handle before the constructor executes.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Global class reference that JNIEnv.FindClass fills on the first use of class_ref and
		/// reuses afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Named in Clear's Register attribute. It builds the delegate that wraps n_Clear once and
		/// caches it in cb_clear for binding managed overrides.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Callback that Java uses to reach a managed Clear override. It looks up the managed
		/// wrapper for native__this without taking ownership of that reference and calls Clear on
		/// it, which dispatches to the override.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.PieSegmentRenderPassData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieSegmentRenderPassData']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear ()
		{
			// Method ID of clear() with signature "()V", resolved once against this class.
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			try {

				// An exact PieSegmentRenderPassData makes a virtual Java call. A managed subclass
				// calls this Java class's clear() non-virtually, so base.Clear() from an override
				// runs the Java implementation instead of re-entering the override through
				// n_Clear. The non-virtual branch resolves its method ID on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clear);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
			} finally {
			}
		}

	}
}
