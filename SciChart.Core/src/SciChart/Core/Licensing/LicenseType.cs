/*
 * Wraps a Java enum of licence states so managed code can read its constants, parse a name, and
 * list every value. Each constant is a static property that looks up its field ID once, caches it,
 * and on every read fetches the static field and wraps it as a LicenseType. ValueOf and Values
 * call the standard static enum methods through cached method IDs. All lookups go through
 * class_ref, which hides the base Enum's class reference so that these calls resolve against this
 * enum's class.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Core.Licensing
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']"
	[global::Android.Runtime.Register ("com/scichart/core/licensing/LicenseType", DoNotGenerateAcw=true)]
	public sealed class LicenseType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeFull']"
		[global::Android.Runtime.Register ("LicenseTypeFull")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeFull {
			get {
				// The field ID is cached statically after the first read; the field value itself
				// is fetched from Java on each access.
				if (LicenseTypeFull_jfieldId == IntPtr.Zero)
					LicenseTypeFull_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeFull", "Lcom/scichart/core/licensing/LicenseType;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapper; the null-forgiving operator assumes the enum constant is always set.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeFull_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Zero means the field ID has not been looked up yet; each constant has its own slot.
		/// </summary>
		static IntPtr LicenseTypeFull_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeInvalidDeveloperLicense']"
		[global::Android.Runtime.Register ("LicenseTypeInvalidDeveloperLicense")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeInvalidDeveloperLicense {
			get {
				if (LicenseTypeInvalidDeveloperLicense_jfieldId == IntPtr.Zero)
					LicenseTypeInvalidDeveloperLicense_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeInvalidDeveloperLicense", "Lcom/scichart/core/licensing/LicenseType;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeInvalidDeveloperLicense_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr LicenseTypeInvalidDeveloperLicense_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeInvalidLicense']"
		[global::Android.Runtime.Register ("LicenseTypeInvalidLicense")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeInvalidLicense {
			get {
				if (LicenseTypeInvalidLicense_jfieldId == IntPtr.Zero)
					LicenseTypeInvalidLicense_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeInvalidLicense", "Lcom/scichart/core/licensing/LicenseType;");
				// Same pattern as the other constants; only the field name and its cache slot
				// differ.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeInvalidLicense_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr LicenseTypeInvalidLicense_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeNoLicense']"
		[global::Android.Runtime.Register ("LicenseTypeNoLicense")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeNoLicense {
			get {
				if (LicenseTypeNoLicense_jfieldId == IntPtr.Zero)
					LicenseTypeNoLicense_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeNoLicense", "Lcom/scichart/core/licensing/LicenseType;");
				// Each read goes back to Java, so callers comparing constants should use equality
				// rather than relying on reference identity of the wrappers.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeNoLicense_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr LicenseTypeNoLicense_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeSubscriptionExpired']"
		[global::Android.Runtime.Register ("LicenseTypeSubscriptionExpired")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeSubscriptionExpired {
			get {
				if (LicenseTypeSubscriptionExpired_jfieldId == IntPtr.Zero)
					LicenseTypeSubscriptionExpired_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeSubscriptionExpired", "Lcom/scichart/core/licensing/LicenseType;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeSubscriptionExpired_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr LicenseTypeSubscriptionExpired_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeTrial']"
		[global::Android.Runtime.Register ("LicenseTypeTrial")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeTrial {
			get {
				if (LicenseTypeTrial_jfieldId == IntPtr.Zero)
					LicenseTypeTrial_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeTrial", "Lcom/scichart/core/licensing/LicenseType;");
				// Reads the trial constant; the pattern is the same as LicenseTypeFull, with its
				// own cached ID.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeTrial_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr LicenseTypeTrial_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/field[@name='LicenseTypeTrialExpired']"
		[global::Android.Runtime.Register ("LicenseTypeTrialExpired")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType LicenseTypeTrialExpired {
			get {
				if (LicenseTypeTrialExpired_jfieldId == IntPtr.Zero)
					LicenseTypeTrialExpired_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LicenseTypeTrialExpired", "Lcom/scichart/core/licensing/LicenseType;");
				// The last constant follows the same lookup, read, and wrap sequence.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.GetStaticObjectField (class_ref, LicenseTypeTrialExpired_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr LicenseTypeTrialExpired_jfieldId;
		/// <summary>
		/// Declared with new to hide the base enum's cache, so this class keeps its own lookup
		/// result.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns the cached value
				// after that.
				return JNIEnv.FindClass ("com/scichart/core/licensing/LicenseType", ref java_class_handle);
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// Reports this type so the runtime wraps Java instances of this enum as LicenseType.
			get { return typeof (LicenseType); }
		}

		/// <summary>
		/// Internal, so only the binding runtime creates wrappers, always from an existing Java
		/// constant.
		/// </summary>
		internal LicenseType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/core/licensing/LicenseType;", "")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType? ValueOf (string? name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/core/licensing/LicenseType;");
			// The name becomes a Java string local reference, which is released in finally whether
			// or not valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_name);
			try {
				// The standard Java enum valueOf throws IllegalArgumentException for a name that
				// matches no constant, so the failure reaches managed code as a Java exception
				// rather than a null result.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='LicenseType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/scichart/core/licensing/LicenseType;", "")]
		public static unsafe global::SciChart.Core.Licensing.LicenseType[]? Values ()
		{
			// The values method ID is cached statically, like the other static lookups on this
			// class.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/core/licensing/LicenseType;");
			try {
				// Java's values returns a new array, which GetArray converts to a managed
				// LicenseType array and then frees, since the reference is passed with
				// TransferLocalRef.
				return (global::SciChart.Core.Licensing.LicenseType[]?) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SciChart.Core.Licensing.LicenseType));
			} finally {
			}
		}
	}
}
