/*
 * Wraps the Java enum SizingMode, with the constants Absolute and Relative, for managed code. Each
 * static member looks up its JNI field or method ID through class_ref the first time it is used.
 * It then reads the field or calls valueOf or values and wraps the returned local reference.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting']/class[@name='SizingMode']"
	[global::Android.Runtime.Register ("com/scichart/charting/SizingMode", DoNotGenerateAcw=true)]
	public sealed partial class SizingMode : global::Java.Lang.Enum {

		/// <summary>
		/// Stays IntPtr.Zero until Absolute is first read; the check in the getter relies on that
		/// to know a lookup is still needed.
		/// </summary>
		static IntPtr Absolute_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='SizingMode']/field[@name='Absolute']"
		[Register ("Absolute")]
		public static global::SciChart.Charting.SizingMode Absolute {
			get  {
				if (Absolute_jfieldId == IntPtr.Zero)
					Absolute_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Absolute", "Lcom/scichart/charting/SizingMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.SizingMode>(JNIEnv.GetStaticObjectField (class_ref, Absolute_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Relative_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='SizingMode']/field[@name='Relative']"
		[Register ("Relative")]
		public static global::SciChart.Charting.SizingMode Relative {
			get  {
				if (Relative_jfieldId == IntPtr.Zero)
					Relative_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Relative", "Lcom/scichart/charting/SizingMode;");
				// Each read crosses into Java; TransferLocalRef gives the returned local reference
				// to the wrapper, so it must not also be deleted here.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.SizingMode>(JNIEnv.GetStaticObjectField (class_ref, Relative_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the stored
				// handle after that, so every member shares one class lookup.
				return JNIEnv.FindClass ("com/scichart/charting/SizingMode", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SizingMode); }
		}

		/// <summary>
		/// Lets the runtime wrap a SizingMode handle coming from Java; transfer tells it whether to
		/// take over that reference.
		/// </summary>
		internal SizingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='SizingMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/SizingMode;", "")]
		public static new unsafe global::SciChart.Charting.SizingMode ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/SizingMode;");
			// name becomes a Java string local reference; deleting it in finally keeps it from
			// leaking when valueOf throws for an unknown name.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				var __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.SizingMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='SizingMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/scichart/charting/SizingMode;", "")]
		public static new unsafe global::SciChart.Charting.SizingMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/SizingMode;");
			// Builds a SizingMode[] from the array returned by Java's values(), with elements in
			// the Java enum's declaration order.
			return (global::SciChart.Charting.SizingMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SciChart.Charting.SizingMode));
		}

	}
}
