/*
 * Exposes the Java enum ClipModeTarget to managed code as a sealed wrapper with the constants
 * DataRange, MaximumRange and VisibleRangeLimit, plus ValueOf and Values. Every member goes
 * through class_ref, which resolves the Java class once. Each member then caches a JNI field or
 * method ID in a static IntPtr on first use and reads or calls through it. Each result comes back
 * as a local reference that the new wrapper takes over, so callers only see managed objects.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipModeTarget']"
	[global::Android.Runtime.Register ("com/scichart/charting/ClipModeTarget", DoNotGenerateAcw=true)]
	public sealed partial class ClipModeTarget : global::Java.Lang.Enum {

		/// <summary>
		/// Zero means the JNI field ID has not been looked up yet; the first read of DataRange
		/// fills it and later reads reuse it.
		/// </summary>
		static IntPtr DataRange_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipModeTarget']/field[@name='DataRange']"
		[Register ("DataRange")]
		public static global::SciChart.Charting.ClipModeTarget DataRange {
			get  {
				if (DataRange_jfieldId == IntPtr.Zero)
					DataRange_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DataRange", "Lcom/scichart/charting/ClipModeTarget;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapper, so nothing here deletes it.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget>(JNIEnv.GetStaticObjectField (class_ref, DataRange_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr MaximumRange_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipModeTarget']/field[@name='MaximumRange']"
		[Register ("MaximumRange")]
		public static global::SciChart.Charting.ClipModeTarget MaximumRange {
			get  {
				if (MaximumRange_jfieldId == IntPtr.Zero)
					MaximumRange_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MaximumRange", "Lcom/scichart/charting/ClipModeTarget;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget>(JNIEnv.GetStaticObjectField (class_ref, MaximumRange_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VisibleRangeLimit_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipModeTarget']/field[@name='VisibleRangeLimit']"
		[Register ("VisibleRangeLimit")]
		public static global::SciChart.Charting.ClipModeTarget VisibleRangeLimit {
			get  {
				if (VisibleRangeLimit_jfieldId == IntPtr.Zero)
					VisibleRangeLimit_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VisibleRangeLimit", "Lcom/scichart/charting/ClipModeTarget;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget>(JNIEnv.GetStaticObjectField (class_ref, VisibleRangeLimit_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the class handle that FindClass stores on its first call; after that, class_ref
		/// returns the stored handle instead of searching by name again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/ClipModeTarget", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses ThresholdClass and ThresholdType to tell whether an
		/// object is exactly this type or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ClipModeTarget); }
		}

		/// <summary>
		/// Wraps an existing Java enum constant when GetObject turns a handle into a
		/// ClipModeTarget; transfer says whether the wrapper takes over the reference.
		/// </summary>
		internal ClipModeTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipModeTarget']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/ClipModeTarget;", "")]
		public static new unsafe global::SciChart.Charting.ClipModeTarget ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/ClipModeTarget;");
			// The Java string is a local reference owned here, so the finally block deletes it
			// even when valueOf throws, as Java's Enum.valueOf does with IllegalArgumentException
			// for a name matching no constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				var __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipModeTarget']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/scichart/charting/ClipModeTarget;", "")]
		public static new unsafe global::SciChart.Charting.ClipModeTarget[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/ClipModeTarget;");
			// GetArray builds a managed ClipModeTarget array from the Java array that values()
			// returns, in the Java enum's declaration order, and TransferLocalRef lets it release
			// that array's local reference.
			return (global::SciChart.Charting.ClipModeTarget[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SciChart.Charting.ClipModeTarget));
		}

	}
}
