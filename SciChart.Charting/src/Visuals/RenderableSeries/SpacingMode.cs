/*
 * Exposes the Java enum SpacingMode to managed code through JNI: its two constants, Absolute and
 * Relative, and its static valueOf and values methods. Each static accessor resolves the Java
 * class through class_ref. It then looks up its own field or method ID on first use and keeps that
 * ID in a static for later calls. Values come back as JNI local references, and ownership of each
 * passes to the managed wrapper or array built from it.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SpacingMode']"
	[global::Android.Runtime.Register("com/scichart/charting/visuals/renderableSeries/SpacingMode", DoNotGenerateAcw=true)]
	public sealed class SpacingMode : global::Java.Lang.Enum {

		/// <summary>
		/// FindClass in class_ref receives this by ref, so the class reference found on the first
		/// lookup can be kept here and reused.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Zero until the Absolute getter first runs; after that it holds the JNI field ID.
		/// </summary>
		static IntPtr Absolute_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SpacingMode']/field[@name='Absolute']"
		[Register ("Absolute")]
		public static global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode Absolute {
			get {
				if (Absolute_jfieldId == IntPtr.Zero)
					Absolute_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Absolute", "Lcom/scichart/charting/visuals/renderableSeries/SpacingMode;");
				// The field ID is cached, but every read still fetches the current field value
				// from Java. TransferLocalRef gives the returned local reference to the wrapper,
				// so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode> (JNIEnv.GetStaticObjectField (class_ref, Absolute_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Relative_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='SpacingMode']/field[@name='Relative']"
		[Register ("Relative")]
		public static global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode Relative {
			get {
				// Same lazy lookup as Absolute, keyed on its own field ID.
				if (Relative_jfieldId == IntPtr.Zero)
					Relative_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Relative", "Lcom/scichart/charting/visuals/renderableSeries/SpacingMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode> (JNIEnv.GetStaticObjectField (class_ref, Relative_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/SpacingMode", ref java_class_handle);
			}
		}

		/// <summary>
		/// Report the Java class and managed type that this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SpacingMode); }
		}

		/// <summary>
		/// Wraps an existing Java SpacingMode by handle without creating a Java object; transfer
		/// states who owns the handle.
		/// </summary>
		internal SpacingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/visuals/renderableSeries/SpacingMode;", "")]
		public static unsafe global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode ValueOf (string? name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/visuals/renderableSeries/SpacingMode;");
			// The Java string is a local reference owned here. The finally block deletes it even
			// when valueOf throws, as a Java enum's valueOf does for a name matching no constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/scichart/charting/visuals/renderableSeries/SpacingMode;", "")]
		public static unsafe global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/visuals/renderableSeries/SpacingMode;");
			try {
				// values returns a Java array. GetArray builds a managed SpacingMode array from
				// its elements, and with TransferLocalRef it takes over releasing the array
				// reference.
				return (global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SciChart.Charting.Visuals.RenderableSeries.SpacingMode));
			} finally {
			}
		}
	}
}
