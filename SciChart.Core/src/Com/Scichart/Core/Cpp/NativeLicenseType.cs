/*
 * Binds the Java class com/scichart/core/cpp/NativeLicenseType, whose content is a set of int
 * constants exposed as C# const fields. Because they are const, callers read them with no JNI call
 * at all. Of the values, 2, 32, 64 and 128 are distinct powers of two, while 0, 0x0f (15) and 0xff
 * (255) are not. The rest is peer plumbing: a class reference found on first use, the threshold
 * overrides and a parameterless constructor that creates the Java object.
 */
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Cpp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']"
	[global::Android.Runtime.Register ("com/scichart/core/cpp/NativeLicenseType", DoNotGenerateAcw=true)]
	public sealed partial class NativeLicenseType : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_FULL']"
		[Register ("LICENSE_TYPE_FULL")]
		public const int LicenseTypeFull = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_INVALID_DEVELOPER_LICENSE']"
		[Register ("LICENSE_TYPE_INVALID_DEVELOPER_LICENSE")]
		public const int LicenseTypeInvalidDeveloperLicense = (int) 0x0f;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_INVALID_LICENSE']"
		[Register ("LICENSE_TYPE_INVALID_LICENSE")]
		public const int LicenseTypeInvalidLicense = (int) 0xff;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_NO_LICENSE']"
		[Register ("LICENSE_TYPE_NO_LICENSE")]
		public const int LicenseTypeNoLicense = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_SUBSCRIPTION_EXPIRED']"
		[Register ("LICENSE_TYPE_SUBSCRIPTION_EXPIRED")]
		public const int LicenseTypeSubscriptionExpired = (int) 128;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_TRIAL']"
		[Register ("LICENSE_TYPE_TRIAL")]
		public const int LicenseTypeTrial = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/field[@name='LICENSE_TYPE_TRIAL_EXPIRED']"
		[Register ("LICENSE_TYPE_TRIAL_EXPIRED")]
		public const int LicenseTypeTrialExpired = (int) 64;
		/// <summary>
		/// Filled by FindClass on the first access to class_ref and reused afterwards; new hides
		/// the base type's member of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/cpp/NativeLicenseType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Identifies this binding level to the Java.Lang.Object base; the class is sealed, so
		/// ThresholdType always equals the runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeLicenseType); }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing Java reference as a
		/// NativeLicenseType.
		/// </summary>
		internal NativeLicenseType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {} 

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeLicenseType']/constructor[@name='NativeLicenseType' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public NativeLicenseType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (NativeLicenseType)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor method ID is looked up once and cached for all later instances;
				// creation then allocates, takes over the local reference and runs "<init>".
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
