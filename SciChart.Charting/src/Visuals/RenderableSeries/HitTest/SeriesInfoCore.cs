/*
 * Wraps the abstract Java base of series hit-test info and exposes its hit flag, series, colour
 * and name as properties that read and write the Java object's fields through JNI. Field and
 * method IDs are resolved on first use and cached in statics, and class_ref supplies the cached
 * class reference. Clear uses the same virtual-or-nonvirtual dispatch as SeriesInfo's Update, and
 * n_Clear lets Java reach C# overrides of Clear. Because the type is abstract,
 * SeriesInfoCoreInvoker gives the runtime a concrete type for wrapping Java instances.
 */
using System;
using System.Text;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']"
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.IRenderableSeriesCore"})]
	public abstract class SeriesInfoCore : global::Java.Lang.Object, global::SciChart.Core.Framework.ICleanable {
		
		// Zero until the first get or set resolves the isHit field ID.
		static IntPtr isHit_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']/field[@name='isHit']"
		[Register ("isHit")]
		public bool IsHit {
			get {
				if (isHit_jfieldId == IntPtr.Zero)
					isHit_jfieldId = JNIEnv.GetFieldID (class_ref, "isHit", "Z");
				// Reads the Java boolean on every access, so the value always matches the Java
				// object's current state.
				return JNIEnv.GetBooleanField (Handle, isHit_jfieldId);
			}
			set {
				if (isHit_jfieldId == IntPtr.Zero)
					isHit_jfieldId = JNIEnv.GetFieldID (class_ref, "isHit", "Z");
				JNIEnv.SetField (Handle, isHit_jfieldId, value);
			}
		}

		static IntPtr renderableSeries_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']/field[@name='renderableSeries']"
		[Register ("renderableSeries")]
		public global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesCore RenderableSeries {
			get {
				if (renderableSeries_jfieldId == IntPtr.Zero)
					renderableSeries_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeries", "Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;");
				// Returned as the Core interface; SeriesInfo hides this property with one that
				// calls the Java getter instead of reading the field.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesCore> (JNIEnv.GetObjectField (Handle, renderableSeries_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (renderableSeries_jfieldId == IntPtr.Zero)
					renderableSeries_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeries", "Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;");
				// The local reference exists only for the call and is freed in finally even when
				// SetField throws; the field keeps its own reference.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, renderableSeries_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr seriesColor_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']/field[@name='seriesColor']"
		[Register ("seriesColor")]
		public int SeriesColor {
			get {
				if (seriesColor_jfieldId == IntPtr.Zero)
					seriesColor_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesColor", "I");
				// Stored and returned as a raw Java int, with no conversion on the C# side.
				return JNIEnv.GetIntField (Handle, seriesColor_jfieldId);
			}
			set {
				if (seriesColor_jfieldId == IntPtr.Zero)
					seriesColor_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesColor", "I");
				JNIEnv.SetField (Handle, seriesColor_jfieldId, value);
			}
		}

		static IntPtr seriesName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']/field[@name='seriesName']"
		[Register ("seriesName")]
		public string SeriesName {
			get {
				if (seriesName_jfieldId == IntPtr.Zero)
					seriesName_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesName", "Ljava/lang/String;");
				// GetString builds a C# string from the Java string and takes over the local
				// reference returned by GetObjectField.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, seriesName_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (seriesName_jfieldId == IntPtr.Zero)
					seriesName_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesName", "Ljava/lang/String;");
				// NewString creates a Java string from value, and finally deletes that local
				// reference once SetField has stored the string in the field.
				IntPtr jls_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, seriesName_jfieldId, jls_value);
				} finally {
					JNIEnv.DeleteLocalRef (jls_value);
				}
			}
		}

		// This cache is separate from SeriesInfo's, so the field IDs here are resolved against the
		// Java SeriesInfoCore class.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesInfoCore); }
		}

		// Runtime path for wrapping an existing Java object; SeriesInfoCoreInvoker and
		// SeriesInfo's handle constructor both pass through here.
		protected SeriesInfoCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeriesCore_;
		[Register (".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;)V", "")]
		protected unsafe SeriesInfoCore (global::Java.Lang.Object renderableSeries) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a subclass or the runtime has already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_renderableSeries = JNIEnv.ToLocalJniHandle (renderableSeries);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_renderableSeries);
				// A C# subclass that calls this constructor gets a Java object of its own peer
				// type, created from the managed type and the constructor signature.
				if (GetType () != typeof (SeriesInfoCore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;)V", __args);
					return;
				}

				if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeriesCore_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeriesCore_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeriesCore_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeriesCore_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_renderableSeries);
			}
		}

		static IntPtr id_isVisible;
		public unsafe bool IsVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']/method[@name='isVisible' and count(parameter)=0]"
			[Register ("isVisible", "()Z", "")]
			get {
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				// This is a method call, not a field read, so the Java side evaluates visibility
				// on each access; the property has no setter.
				return JNIEnv.CallBooleanMethod  (Handle, id_isVisible);
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		// Built once and cached. It is named in the Register attribute on Clear so the runtime can
		// route Java clear calls to C# overrides.
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the C# wrapper for the Java this without taking over the JNI reference, then
			// runs Clear, which may be overridden.
			global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoCore']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			// An exact wrapper type gets a virtual Java call. A C# subclass gets a nonvirtual call
			// to SeriesInfoCore's clear, so a base.Clear inside an override does not loop back
			// into that override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}
		
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore", DoNotGenerateAcw=true)]
	internal class SeriesInfoCoreInvoker : SeriesInfoCore {
		public SeriesInfoCoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning its own type makes GetType() equal ThresholdType, so Clear on a wrapped object
		/// takes the virtual path and reaches the Java object's own clear.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesInfoCoreInvoker); }
		}
		
	}
}
