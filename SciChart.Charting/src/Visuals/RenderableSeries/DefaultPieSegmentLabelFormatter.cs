/*
 * Exposes the Java DefaultPieSegmentLabelFormatter to C#; it turns a pie segment into its label
 * text. Calls from C# reach Java through FormatLabelFormatted. That method picks a virtual or
 * non-virtual JNI call by comparing the runtime type with ThresholdType. Calls from Java into a C#
 * subclass enter through the delegate built by the handler method and land in the same virtual
 * method. FormatLabel is a string convenience over FormatLabelFormatted.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/DefaultPieSegmentLabelFormatter", DoNotGenerateAcw=true)]
	public class DefaultPieSegmentLabelFormatter : global::SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase, global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentLabelFormatter {

		/// <summary>
		/// Holds the Java class reference once FindClass has looked it up. The new modifier hides
		/// the base class's field, so this type resolves and caches its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/DefaultPieSegmentLabelFormatter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (DefaultPieSegmentLabelFormatter); }
		}

		protected DefaultPieSegmentLabelFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='DefaultPieSegmentLabelFormatter']/constructor[@name='DefaultPieSegmentLabelFormatter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DefaultPieSegmentLabelFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means this object is already tied to a Java instance, so
			// construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass needs a Java instance of its own registered Java type. Otherwise
				// Java calls to formatLabel would not come back to the subclass's override. The
				// exact type instead uses the cached <init> of the known Java class.
				if (GetType () != typeof (DefaultPieSegmentLabelFormatter)) {
					// TransferLocalRef lets SetHandle take over the local reference that
					// StartCreateInstance returns.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
#pragma warning disable 0169
		static Delegate GetFormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler ()
		{
			// The delegate is built once and reused. The Register attribute on
			// FormatLabelFormatted names this method, so the runtime can route Java's formatLabel
			// calls to n_FormatLabel for subclasses that override it.
			if (cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ == null)
				cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_);
			return cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
		}

		static IntPtr n_FormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pieSegment)
		{
			// DoNotTransfer is used because both references belong to the calling Java frame. The
			// label goes back to Java as a fresh local reference.
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.DefaultPieSegmentLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var pieSegment = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment> (native_pieSegment, JniHandleOwnership.DoNotTransfer);
			return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (pieSegment));
		}
#pragma warning restore 0169

		static IntPtr id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='DefaultPieSegmentLabelFormatter']/method[@name='formatLabel' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.IPieSegment']]"
		[Register ("formatLabel", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)Ljava/lang/CharSequence;", "GetFormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler")]
		public unsafe override global::Java.Lang.ICharSequence FormatLabelFormatted (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment pieSegment)
		{
			if (id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ == IntPtr.Zero)
				id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ = JNIEnv.GetMethodID (class_ref, "formatLabel", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (pieSegment);
			global::Java.Lang.ICharSequence __result;
			// When the object is exactly this type, an ordinary virtual call is made. A C#
			// subclass override that calls base would, through a virtual call, come back into
			// itself via n_FormatLabel. The non-virtual call therefore runs this class's Java
			// formatLabel instead, looking up its method ID on every call.
			if (GetType () == ThresholdType)
				__result = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__result = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

		public string FormatLabel (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment pieSegment)
		{
			var __result = FormatLabelFormatted (pieSegment);
			// A null label from Java stays null; any other character sequence becomes its string
			// form.
			return __result == null ? null : __result.ToString ();
		}

	}
}
