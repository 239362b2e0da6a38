/*
 * Exposes the Java class com/scichart/core/cpp/NativeCredentials to managed code through JNI,
 * mostly as static members that read or change license state. Each static member looks up its Java
 * method ID on first use, stores it in its own static field, then calls the Java static method on
 * class_ref, which is itself found once and kept in java_class_handle. String results are copied
 * into managed strings and their local references released, while string arguments become Java
 * strings that are deleted in a finally block. The instance side covers construction, the
 * swigCMemOwn flag and Delete, all acting on the object's Handle.
 */
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Cpp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']"
	[global::Android.Runtime.Register ("com/scichart/core/cpp/NativeCredentials", DoNotGenerateAcw=true)]
	public partial class NativeCredentials : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for the Java boolean field swigCMemOwn; zero until SwigCMemOwn is
		/// first read or written, after which both accessors reuse it.
		/// </summary>
		static IntPtr swigCMemOwn_jfieldId;
		/// <summary>
		/// Class reference filled in by FindClass on first use; declared new to hide the base
		/// type's member of the same name, so this binding keeps its own handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up only while java_class_handle is still zero and
				// returns the stored reference afterwards, so every member below pays for the
				// lookup once.
				return JNIEnv.FindClass ("com/scichart/core/cpp/NativeCredentials", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper level matches; Delete compares the runtime type against
		/// ThresholdType to choose between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeCredentials); }
		}

		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				// "Z" is the JNI signature for boolean; the read goes through Handle, so it needs
				// a live Java peer.
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				return JNIEnv.GetBooleanField (Handle, swigCMemOwn_jfieldId);
			}

			set {
				if (swigCMemOwn_jfieldId == IntPtr.Zero)
					swigCMemOwn_jfieldId = JNIEnv.GetFieldID (class_ref, "swigCMemOwn", "Z");
				// Writes straight into the Java object; nothing is kept on the managed side, so
				// each get returns the current Java value.
				JNIEnv.SetField (Handle, swigCMemOwn_jfieldId, value);
			}
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer decides
		/// whether this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected NativeCredentials (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {} 

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/constructor[@name='NativeCredentials' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public NativeCredentials () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass's own
				// registered type using only the "()V" signature, so the Java object matches the
				// subclass rather than this class.
				if (GetType () != typeof (NativeCredentials)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// For the exact type, the cached "<init>" method ID on class_ref is used; it is
				// looked up once and shared by all later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split in two: StartCreateInstance allocates and SetHandle takes over
				// the local reference, then FinishCreateInstance runs the Java constructor on that
				// handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/constructor[@name='NativeCredentials' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe NativeCredentials (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two JValues are built on the stack in signature order, long then boolean, to
				// match "(JZ)V"; swapping them would not match the Java constructor's parameters.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
				__args [0] = new global::Android.Runtime.JValue (cPtr);
				__args [1] = new global::Android.Runtime.JValue (cMemoryOwn);
				// Same subclass-or-exact-type split as the parameterless constructor, with both
				// arguments forwarded on either path.
				if (GetType () != typeof (NativeCredentials)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(JZ)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(JZ)V", __args);
					return;
				}
				if (id_ctor_JZ == IntPtr.Zero)
					id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, __args);
			} finally {
			}
		}

		/// <summary>
		/// One cached static method ID per static getter below, each zero until its getter first
		/// runs.
		/// </summary>
		static IntPtr id_getAllowDebugging;
		static IntPtr id_getExpiryDate;
		static IntPtr id_getLicenseDaysRemaining;
		static IntPtr id_getLicenseFeatureNameAndroid2d;
		static IntPtr id_getLicenseFeatureNameAndroid3d;
		static IntPtr id_getLicenseFeatureNameEnterprise;
		static IntPtr id_getLicenseFeatureNameIos2d;
		static IntPtr id_getLicenseFeatureNameIos3d;
		static IntPtr id_getLicenseFeatureNameWpf2d;
		static IntPtr id_getLicenseFeatureNameWpf3d;
		static IntPtr id_getLicenseType;
		static IntPtr id_getProductCode;

		public static bool AllowDebugging {
			[Register ("getAllowDebugging", "()Z", "")]
			get {
				if (id_getAllowDebugging == IntPtr.Zero)
					id_getAllowDebugging = JNIEnv.GetStaticMethodID (class_ref, "getAllowDebugging", "()Z");
				try {
					// The value is fetched from Java on every access; nothing is stored here.
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_getAllowDebugging);
				} finally {
				}
			}
		}

		public static string ExpiryDate {
			[Register ("getExpiryDate", "()Ljava/lang/String;", "")]
			get {
				if (id_getExpiryDate == IntPtr.Zero)
					id_getExpiryDate = JNIEnv.GetStaticMethodID (class_ref, "getExpiryDate", "()Ljava/lang/String;");
				try {
					// GetString copies the Java string and, because of TransferLocalRef, releases
					// the local reference it was given; a null Java result yields a null string.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getExpiryDate), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static int LicenseDaysRemaining {
			[Register ("getLicenseDaysRemaining", "()I", "")]
			get {
				if (id_getLicenseDaysRemaining == IntPtr.Zero)
					id_getLicenseDaysRemaining = JNIEnv.GetStaticMethodID (class_ref, "getLicenseDaysRemaining", "()I");
				try {
					// Returned as a plain int straight from Java.
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getLicenseDaysRemaining);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameAndroid2d {
			[Register ("getLicenseFeatureNameAndroid2d", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameAndroid2d == IntPtr.Zero)
					id_getLicenseFeatureNameAndroid2d = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameAndroid2d", "()Ljava/lang/String;");
				try {
					// Same pattern as the other string getters: method ID found on first use,
					// static call, then copy and release of the returned local reference.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameAndroid2d), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameAndroid3d {
			[Register ("getLicenseFeatureNameAndroid3d", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameAndroid3d == IntPtr.Zero)
					id_getLicenseFeatureNameAndroid3d = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameAndroid3d", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameAndroid3d), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameEnterprise {
			[Register ("getLicenseFeatureNameEnterprise", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameEnterprise == IntPtr.Zero)
					id_getLicenseFeatureNameEnterprise = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameEnterprise", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameEnterprise), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameIos2d {
			[Register ("getLicenseFeatureNameIos2d", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameIos2d == IntPtr.Zero)
					id_getLicenseFeatureNameIos2d = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameIos2d", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameIos2d), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameIos3d {
			[Register ("getLicenseFeatureNameIos3d", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameIos3d == IntPtr.Zero)
					id_getLicenseFeatureNameIos3d = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameIos3d", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameIos3d), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameWpf2d {
			[Register ("getLicenseFeatureNameWpf2d", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameWpf2d == IntPtr.Zero)
					id_getLicenseFeatureNameWpf2d = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameWpf2d", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameWpf2d), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static string LicenseFeatureNameWpf3d {
			[Register ("getLicenseFeatureNameWpf3d", "()Ljava/lang/String;", "")]
			get {
				if (id_getLicenseFeatureNameWpf3d == IntPtr.Zero)
					id_getLicenseFeatureNameWpf3d = JNIEnv.GetStaticMethodID (class_ref, "getLicenseFeatureNameWpf3d", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLicenseFeatureNameWpf3d), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static int LicenseType {
			[Register ("getLicenseType", "()I", "")]
			get {
				if (id_getLicenseType == IntPtr.Zero)
					id_getLicenseType = JNIEnv.GetStaticMethodID (class_ref, "getLicenseType", "()I");
				try {
					// The raw int from Java is passed through unchanged; this class does no
					// mapping to the NativeLicenseType constants.
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getLicenseType);
				} finally {
				}
			}
		}

		public static string ProductCode {
			[Register ("getProductCode", "()Ljava/lang/String;", "")]
			get {
				if (id_getProductCode == IntPtr.Zero)
					id_getProductCode = JNIEnv.GetStaticMethodID (class_ref, "getProductCode", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getProductCode), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_checkLicenseValid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='checkLicenseValid' and count(parameter)=0]"
		[Register ("checkLicenseValid", "()Z", "")]
		public static bool CheckLicenseValid ()
		{
			// Like the getters, each check method resolves its method ID once and calls into Java
			// on every call.
			if (id_checkLicenseValid == IntPtr.Zero)
				id_checkLicenseValid = JNIEnv.GetStaticMethodID (class_ref, "checkLicenseValid", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_checkLicenseValid);
			} finally {
			}
		}

		static IntPtr id_checkMachineIdValid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='checkMachineIdValid' and count(parameter)=0]"
		[Register ("checkMachineIdValid", "()Z", "")]
		public static bool CheckMachineIdValid ()
		{
			if (id_checkMachineIdValid == IntPtr.Zero)
				id_checkMachineIdValid = JNIEnv.GetStaticMethodID (class_ref, "checkMachineIdValid", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_checkMachineIdValid);
			} finally {
			}
		}

		static IntPtr id_checkTrial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='checkTrial' and count(parameter)=0]"
		[Register ("checkTrial", "()Z", "")]
		public static bool CheckTrial ()
		{
			if (id_checkTrial == IntPtr.Zero)
				id_checkTrial = JNIEnv.GetStaticMethodID (class_ref, "checkTrial", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_checkTrial);
			} finally {
			}
		}

		/// <summary>
		/// Delegate kept for the connector named in Delete's Register attribute; built once by
		/// GetDeleteHandler and reused.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			// Recovers the managed peer for the Java object without taking ownership of the
			// reference, then calls the virtual Delete so managed overrides run.
			global::Com.Scichart.Core.Cpp.NativeCredentials __this = global::Java.Lang.Object.GetObject<global::Com.Scichart.Core.Cpp.NativeCredentials> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// When the runtime type is exactly this class, a normal virtual Java call is made; for
			// a managed subclass, a non-virtual call on ThresholdClass runs the Java
			// NativeCredentials delete itself rather than dispatching back into the subclass
			// override. That path looks up its method ID on each call instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static IntPtr id_dump;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='dump' and count(parameter)=0]"
		[Register ("dump", "()Ljava/lang/String;", "")]
		public static string Dump ()
		{
			if (id_dump == IntPtr.Zero)
				id_dump = JNIEnv.GetStaticMethodID (class_ref, "dump", "()Ljava/lang/String;");
			try {
				// Static string call; the result is copied into a managed string and the local
				// reference released.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_dump), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getCPtr_Lcom_scichart_core_cpp_NativeCredentials_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.scichart.core.cpp.NativeCredentials']]"
		[Register ("getCPtr", "(Lcom/scichart/core/cpp/NativeCredentials;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Scichart.Core.Cpp.NativeCredentials obj)
		{
			if (id_getCPtr_Lcom_scichart_core_cpp_NativeCredentials_ == IntPtr.Zero)
				id_getCPtr_Lcom_scichart_core_cpp_NativeCredentials_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/scichart/core/cpp/NativeCredentials;)J");
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// The managed wrapper is passed as an object-reference JValue, and the Java
				// method's result comes back as a JNI long.
				__args [0] = new JValue (obj);
				return JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_scichart_core_cpp_NativeCredentials_, __args);
			} finally {
			}
		}

		static IntPtr id_hasFeature_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='hasFeature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasFeature", "(Ljava/lang/String;)I", "")]
		public static unsafe int HasFeature (string _strFeature)
		{
			if (id_hasFeature_Ljava_lang_String_ == IntPtr.Zero)
				id_hasFeature_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "hasFeature", "(Ljava/lang/String;)I");
			// The Java string is created before the try so the finally can always delete its local
			// reference, even if the Java call throws.
			IntPtr native__strFeature = JNIEnv.NewString (_strFeature);
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new JValue (native__strFeature);
				// The int result from Java is returned as-is.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_hasFeature_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__strFeature);
			}
		}

		static IntPtr id_mergeRuntimeLicenseKey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='mergeRuntimeLicenseKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("mergeRuntimeLicenseKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool MergeRuntimeLicenseKey (string _strKey)
		{
			if (id_mergeRuntimeLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_mergeRuntimeLicenseKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "mergeRuntimeLicenseKey", "(Ljava/lang/String;)Z");
			// Same string-argument pattern as HasFeature: create the Java string, pass it as the
			// only JValue, delete it in finally; the boolean comes from Java.
			IntPtr native__strKey = JNIEnv.NewString (_strKey);
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new JValue (native__strKey);
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_mergeRuntimeLicenseKey_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__strKey);
			}
		}

		static IntPtr id_mergeRuntimeLicenseKeyW_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='mergeRuntimeLicenseKeyW' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("mergeRuntimeLicenseKeyW", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool MergeRuntimeLicenseKeyW (string _wstrKey)
		{
			if (id_mergeRuntimeLicenseKeyW_Ljava_lang_String_ == IntPtr.Zero)
				id_mergeRuntimeLicenseKeyW_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "mergeRuntimeLicenseKeyW", "(Ljava/lang/String;)Z");
			// Works exactly like MergeRuntimeLicenseKey, only targeting the Java method
			// mergeRuntimeLicenseKeyW.
			IntPtr native__wstrKey = JNIEnv.NewString (_wstrKey);
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new JValue (native__wstrKey);
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_mergeRuntimeLicenseKeyW_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__wstrKey);
			}
		}

		static IntPtr id_resetRuntimeLicense;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='resetRuntimeLicense' and count(parameter)=0]"
		[Register ("resetRuntimeLicense", "()V", "")]
		public static void ResetRuntimeLicense ()
		{
			if (id_resetRuntimeLicense == IntPtr.Zero)
				id_resetRuntimeLicense = JNIEnv.GetStaticMethodID (class_ref, "resetRuntimeLicense", "()V");
			try {
				// Void static call; no argument and no result cross the boundary.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_resetRuntimeLicense);
			} finally {
			}
		}

		static IntPtr id_setRuntimeLicenseKey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='setRuntimeLicenseKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setRuntimeLicenseKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetRuntimeLicenseKey (string _strKey)
		{
			if (id_setRuntimeLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setRuntimeLicenseKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRuntimeLicenseKey", "(Ljava/lang/String;)Z");
			// The local reference for the key string is released in finally whether or not the
			// Java call succeeds.
			IntPtr native__strKey = JNIEnv.NewString (_strKey);
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new JValue (native__strKey);
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_setRuntimeLicenseKey_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__strKey);
			}
		}

		static IntPtr id_setRuntimeLicenseKeyW_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='NativeCredentials']/method[@name='setRuntimeLicenseKeyW' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setRuntimeLicenseKeyW", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetRuntimeLicenseKeyW (string _wstrKey)
		{
			if (id_setRuntimeLicenseKeyW_Ljava_lang_String_ == IntPtr.Zero)
				id_setRuntimeLicenseKeyW_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRuntimeLicenseKeyW", "(Ljava/lang/String;)Z");
			// Works exactly like SetRuntimeLicenseKey, only targeting the Java method
			// setRuntimeLicenseKeyW.
			IntPtr native__wstrKey = JNIEnv.NewString (_wstrKey);
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new JValue (native__wstrKey);
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_setRuntimeLicenseKeyW_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__wstrKey);
			}
		}

	}
}
