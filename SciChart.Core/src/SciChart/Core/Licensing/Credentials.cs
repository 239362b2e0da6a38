/*
 * Wraps an abstract Java licensing class so that .NET subclasses can be peered with Java objects,
 * and so its protected members and static key setter can be called from managed code. Every member
 * follows the same route: resolve the Java class through class_ref, look up the field or method ID
 * once and keep it in a static field, then make the JNI call on Handle or on the class. Strings
 * and objects returned from Java arrive as local references and are handed over with
 * TransferLocalRef. Strings passed in are created as local references and deleted in finally.
 * CredentialsInvoker gives the runtime a concrete type for wrapping Java instances that have no
 * managed subclass.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Core.Licensing
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']"
	[global::Android.Runtime.Register ("com/scichart/core/licensing/Credentials", DoNotGenerateAcw=true)]
	public abstract class Credentials : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/field[@name='FEATURE_2D']"
		[global::Android.Runtime.Register ("FEATURE_2D")]
		protected static unsafe string Feature2d {
			get {
				// Field IDs belong to the class, not an instance, so they are cached in a static
				// field and looked up only while still zero.
				if (FEATURE_2D_jfieldId == IntPtr.Zero)
					FEATURE_2D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_2D", "Ljava/lang/String;");
				// The static field is read on every access; GetString converts the Java string and
				// frees its local reference, and the null-forgiving operator assumes Java never
				// leaves this field null.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, FEATURE_2D_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr FEATURE_2D_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/field[@name='FEATURE_3D']"
		[global::Android.Runtime.Register ("FEATURE_3D")]
		protected static unsafe string Feature3d {
			get {
				if (FEATURE_3D_jfieldId == IntPtr.Zero)
					FEATURE_3D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_3D", "Ljava/lang/String;");
				// Same pattern as Feature2d, reading the other static string field.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, FEATURE_3D_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		static IntPtr FEATURE_3D_jfieldId;
		/// <summary>
		/// Cache slot filled by JNIEnv.FindClass through the ref parameter, so the class is located
		/// once and reused by later class_ref reads.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// Every static member here goes through this property, so the class lookup happens
				// at most once per process unless the cache is cleared.
				return JNIEnv.FindClass ("com/scichart/core/licensing/Credentials", ref java_class_handle);
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Credentials); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected Credentials (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/constructor[@name='Credentials' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Credentials () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java side is creating this object and has already bound
			// the handle, so no second Java instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java peer of that subclass is created, so overrides
				// registered on it are reached from Java; StartCreateInstance and
				// FinishCreateInstance must be called in that order.
				if (GetType () != typeof (Credentials)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The method ID for the Java no-argument constructor is cached statically on the
				// first use of this branch.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_isLicenseValid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='isLicenseValid' and count(parameter)=0]"
		protected bool IsLicenseValid
		{
			[global::Android.Runtime.Register ("isLicenseValid", "()Z", "")]
			get
			{
				// Method IDs in this class are static, unlike in the interface invokers, because
				// they are always resolved against the fixed class_ref.
				if (id_isLicenseValid == IntPtr.Zero)
					id_isLicenseValid = JNIEnv.GetMethodID (class_ref, "isLicenseValid", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isLicenseValid);
				} finally {
				}
			}
		}
		static IntPtr id_isTrial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='isTrial' and count(parameter)=0]"
		protected bool IsTrial
		{
			[global::Android.Runtime.Register ("isTrial", "()Z", "")]
			get
			{
				if (id_isTrial == IntPtr.Zero)
					id_isTrial = JNIEnv.GetMethodID (class_ref, "isTrial", "()Z");
				try {
					// Returns the Java boolean from isTrial directly; there is no argument and no
					// reference to release.
					return JNIEnv.CallBooleanMethod (Handle, id_isTrial);
				} finally {
				}
			}
		}
		static IntPtr id_getLicenseDaysRemaining;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='getLicenseDaysRemaining' and count(parameter)=0]"
		protected int LicenseDaysRemaining
		{
			[global::Android.Runtime.Register ("getLicenseDaysRemaining", "()I", "")]
			get
			{
				if (id_getLicenseDaysRemaining == IntPtr.Zero)
					id_getLicenseDaysRemaining = JNIEnv.GetMethodID (class_ref, "getLicenseDaysRemaining", "()I");
				try {
					// The Java int converts directly to a C# int, so no range change occurs.
					return JNIEnv.CallIntMethod (Handle, id_getLicenseDaysRemaining);
				} finally {
				}
			}
		}
		static IntPtr id_getLicenseType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='getLicenseType' and count(parameter)=0]"
		protected global::SciChart.Core.Licensing.LicenseType? LicenseType
		{
			[global::Android.Runtime.Register ("getLicenseType", "()Lcom/scichart/core/licensing/LicenseType;", "")]
			get
			{
				if (id_getLicenseType == IntPtr.Zero)
					id_getLicenseType = JNIEnv.GetMethodID (class_ref, "getLicenseType", "()Lcom/scichart/core/licensing/LicenseType;");
				try {
					// Wraps the returned enum constant; the result is null when the Java method
					// returns null.
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.Licensing.LicenseType> (JNIEnv.CallObjectMethod  (Handle, id_getLicenseType), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getProductCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='getProductCode' and count(parameter)=0]"
		protected string? ProductCode
		{
			[global::Android.Runtime.Register ("getProductCode", "()Ljava/lang/String;", "")]
			get
			{
				if (id_getProductCode == IntPtr.Zero)
					id_getProductCode = JNIEnv.GetMethodID (class_ref, "getProductCode", "()Ljava/lang/String;");
				try {
					// GetString returns null for a null Java string, which is why the property
					// type is nullable.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getProductCode), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getRuntimeKeyStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='getRuntimeKeyStatus' and count(parameter)=0]"
		protected string? RuntimeKeyStatus
		{
			[global::Android.Runtime.Register ("getRuntimeKeyStatus", "()Ljava/lang/String;", "")]
			get
			{
				if (id_getRuntimeKeyStatus == IntPtr.Zero)
					id_getRuntimeKeyStatus = JNIEnv.GetMethodID (class_ref, "getRuntimeKeyStatus", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRuntimeKeyStatus), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_hasFeature_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='hasFeature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("hasFeature", "(Ljava/lang/String;)Z", "")]
		protected unsafe bool HasFeature (string? feature)
		{
			if (id_hasFeature_Ljava_lang_String_ == IntPtr.Zero)
				id_hasFeature_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasFeature", "(Ljava/lang/String;)Z");
			// NewString creates a local Java string from feature; the finally block deletes it
			// even if the Java method throws.
			IntPtr native_feature = JNIEnv.NewString (feature);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_feature);
			try {
				return JNIEnv.CallBooleanMethod  (Handle, id_hasFeature_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_feature);
			}
		}

		static IntPtr id_setRuntimeLicenseKey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='setRuntimeLicenseKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRuntimeLicenseKey", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetRuntimeLicenseKey (string? license)
		{
			// GetStaticMethodID is used because setRuntimeLicenseKey is static in Java, and it is
			// called on class_ref with no instance.
			if (id_setRuntimeLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setRuntimeLicenseKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRuntimeLicenseKey", "(Ljava/lang/String;)V");
			IntPtr native_license = JNIEnv.NewString (license);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_license);
			try {
				// Runs on the class itself, so the key is set before or without any Credentials
				// instance existing.
				JNIEnv.CallStaticVoidMethod (class_ref, id_setRuntimeLicenseKey_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_license);
			}
		}

		static IntPtr id_setTamper;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.licensing']/class[@name='Credentials']/method[@name='setTamper' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setTamper", "()V", "")]
		public unsafe void SetTamper ()
		{
			// An instance method with no arguments and no return value; the call goes straight
			// through to the Java object behind Handle.
			if (id_setTamper == IntPtr.Zero)
				id_setTamper = JNIEnv.GetMethodID (class_ref, "setTamper", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_setTamper);
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register ("com/scichart/core/licensing/Credentials", DoNotGenerateAcw=true)]
	internal class CredentialsInvoker : Credentials {
		public CredentialsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports CredentialsInvoker instead of Credentials so the runtime treats this wrapper as
		/// a generated invoker rather than a user subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CredentialsInvoker); }
		}
	}

}
