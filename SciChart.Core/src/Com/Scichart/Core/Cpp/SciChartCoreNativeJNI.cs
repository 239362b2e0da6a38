/*
 * Binds the static methods of the Java class com/scichart/core/cpp/SciChartCoreNativeJNI so .NET
 * code can call them through JNI. Every wrapper follows the same steps: resolve the Java class
 * once through class_ref, resolve its own static method ID once into a private static field, pack
 * any arguments into a stack-allocated JValue array, and make the typed CallStatic*Method call
 * that matches the JNI return code. Results are returned unchanged, except string results, which
 * are converted to .NET strings. The IntVector_* calls take a long plus an IntVector peer, the
 * New_* calls return longs and the Delete_* calls take one. No state inside this class links those
 * longs, so pairing a returned value with later calls is up to the caller. The two constructors
 * bind a .NET instance to a new or existing Java object, while every other member is static.
 */
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Cpp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']"
	[global::Android.Runtime.Register ("com/scichart/core/cpp/SciChartCoreNativeJNI", DoNotGenerateAcw=true)]
	public class SciChartCoreNativeJNI : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference that JNIEnv.FindClass fills in on first use of class_ref.
		/// `new` hides the base member of the same name so this type looks up its own Java class.
		/// Because the attribute sets DoNotGenerateAcw, no Java wrapper is generated for this type
		/// and the existing Java class is bound instead.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every wrapper reads this before calling into Java. FindClass does a real lookup only
		/// while java_class_handle is still zero and returns the cached handle after that.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The class name here must match the one in the Register attribute, or the handle
				// would point at a different Java class.
				return JNIEnv.FindClass ("com/scichart/core/cpp/SciChartCoreNativeJNI", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java.Lang.Object uses this override and ThresholdType to tell an instance of this exact
		/// type from an instance of a .NET subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns the .NET type that pairs with ThresholdClass, so the two overrides describe the
		/// same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SciChartCoreNativeJNI); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer tells the peer
		/// whether to take over the given reference or make its own.
		/// </summary>
		protected SciChartCoreNativeJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up the first time this exact
		/// type is constructed and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/constructor[@name='SciChartCoreNativeJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SciChartCoreNativeJNI ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so Handle is nonzero here only if a peer was
			// already attached during base construction. In that case no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass has its own Java wrapper class, so the object is built from
				// GetType() with the ()V signature instead of this class's cached constructor ID.
				// Otherwise the Java object would be of this class, not of the subclass wrapper.
				if (GetType () != typeof (SciChartCoreNativeJNI)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocates the Java object, and SetHandle takes ownership
					// of its local reference. FinishCreateInstance then runs the Java constructor
					// on that handle. The peer is therefore registered before the constructor
					// runs, and the order of these steps must be kept.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: "<init>" with signature ()V is resolved once and reused for
				// every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-phase build as the subclass path, but using the class_ref handle and
				// the cached constructor ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for IntVector_add, where zero means not yet looked up. Each
		/// wrapper below keeps its own field like this, named after the Java method and its JNI
		/// parameter codes.
		/// </summary>
		static IntPtr id_IntVector_add_JLcom_scichart_core_cpp_IntVector_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_add' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector'] and parameter[3][@type='int']]"
		[Register ("IntVector_add", "(JLcom/scichart/core/cpp/IntVector;I)V", "")]
		public static unsafe void IntVector_add (long p0, global::Com.Scichart.Core.Cpp.IntVector p1, int p2)
		{
			// The first call resolves the ID by name and JNI signature. The signature must match
			// the Java declaration exactly or no method is found. Here it decodes as J (long),
			// Lcom/scichart/core/cpp/IntVector; (object) and I (int), returning V (void).
			if (id_IntVector_add_JLcom_scichart_core_cpp_IntVector_I == IntPtr.Zero)
				id_IntVector_add_JLcom_scichart_core_cpp_IntVector_I = JNIEnv.GetStaticMethodID (class_ref, "IntVector_add", "(JLcom/scichart/core/cpp/IntVector;I)V");
			try {
				// stackalloc puts the three argument slots on the stack, which is why the method
				// is marked unsafe. Slot order must follow the order of the signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				// The IntVector argument goes in the middle slot as a Java object reference,
				// matching the L...; entry of the signature.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// The call is made on class_ref rather than on an instance because the Java method
				// is static.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_IntVector_add_JLcom_scichart_core_cpp_IntVector_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for IntVector_capacity. Its signature ends in J, so the result comes back as a
		/// 64-bit long, not an int.
		/// </summary>
		static IntPtr id_IntVector_capacity_JLcom_scichart_core_cpp_IntVector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_capacity' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector']]"
		[Register ("IntVector_capacity", "(JLcom/scichart/core/cpp/IntVector;)J", "")]
		public static unsafe long IntVector_capacity (long p0, global::Com.Scichart.Core.Cpp.IntVector p1)
		{
			if (id_IntVector_capacity_JLcom_scichart_core_cpp_IntVector_ == IntPtr.Zero)
				id_IntVector_capacity_JLcom_scichart_core_cpp_IntVector_ = JNIEnv.GetStaticMethodID (class_ref, "IntVector_capacity", "(JLcom/scichart/core/cpp/IntVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// CallStaticLongMethod matches the J return code. The Call*Method variant must
				// match the declared return type.
				long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_IntVector_capacity_JLcom_scichart_core_cpp_IntVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for IntVector_clear, which takes the same (long, IntVector) pair as capacity
		/// and size but returns nothing.
		/// </summary>
		static IntPtr id_IntVector_clear_JLcom_scichart_core_cpp_IntVector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_clear' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector']]"
		[Register ("IntVector_clear", "(JLcom/scichart/core/cpp/IntVector;)V", "")]
		public static unsafe void IntVector_clear (long p0, global::Com.Scichart.Core.Cpp.IntVector p1)
		{
			if (id_IntVector_clear_JLcom_scichart_core_cpp_IntVector_ == IntPtr.Zero)
				id_IntVector_clear_JLcom_scichart_core_cpp_IntVector_ = JNIEnv.GetStaticMethodID (class_ref, "IntVector_clear", "(JLcom/scichart/core/cpp/IntVector;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_IntVector_clear_JLcom_scichart_core_cpp_IntVector_, __args);
			} finally {
			}
		}

		static IntPtr id_IntVector_get_JLcom_scichart_core_cpp_IntVector_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_get' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector'] and parameter[3][@type='int']]"
		[Register ("IntVector_get", "(JLcom/scichart/core/cpp/IntVector;I)I", "")]
		public static unsafe int IntVector_get (long p0, global::Com.Scichart.Core.Cpp.IntVector p1, int p2)
		{
			if (id_IntVector_get_JLcom_scichart_core_cpp_IntVector_I == IntPtr.Zero)
				id_IntVector_get_JLcom_scichart_core_cpp_IntVector_I = JNIEnv.GetStaticMethodID (class_ref, "IntVector_get", "(JLcom/scichart/core/cpp/IntVector;I)I");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Example: IntVector_get(h, v, 2) sends the slots [h, v's reference, 2] and
				// returns whatever int the Java method gives. No range check on the index is made
				// on this side.
				int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_IntVector_get_JLcom_scichart_core_cpp_IntVector_I, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for IntVector_isEmpty. The Z return code maps to a .NET bool.
		/// </summary>
		static IntPtr id_IntVector_isEmpty_JLcom_scichart_core_cpp_IntVector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_isEmpty' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector']]"
		[Register ("IntVector_isEmpty", "(JLcom/scichart/core/cpp/IntVector;)Z", "")]
		public static unsafe bool IntVector_isEmpty (long p0, global::Com.Scichart.Core.Cpp.IntVector p1)
		{
			if (id_IntVector_isEmpty_JLcom_scichart_core_cpp_IntVector_ == IntPtr.Zero)
				id_IntVector_isEmpty_JLcom_scichart_core_cpp_IntVector_ = JNIEnv.GetStaticMethodID (class_ref, "IntVector_isEmpty", "(JLcom/scichart/core/cpp/IntVector;)Z");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// CallStaticBooleanMethod turns the JNI boolean into a .NET bool.
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_IntVector_isEmpty_JLcom_scichart_core_cpp_IntVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for IntVector_reserve. Unlike get and set, its last argument is a J, so a long
		/// is passed and nothing is narrowed to int here.
		/// </summary>
		static IntPtr id_IntVector_reserve_JLcom_scichart_core_cpp_IntVector_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_reserve' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector'] and parameter[3][@type='long']]"
		[Register ("IntVector_reserve", "(JLcom/scichart/core/cpp/IntVector;J)V", "")]
		public static unsafe void IntVector_reserve (long p0, global::Com.Scichart.Core.Cpp.IntVector p1, long p2)
		{
			if (id_IntVector_reserve_JLcom_scichart_core_cpp_IntVector_J == IntPtr.Zero)
				id_IntVector_reserve_JLcom_scichart_core_cpp_IntVector_J = JNIEnv.GetStaticMethodID (class_ref, "IntVector_reserve", "(JLcom/scichart/core/cpp/IntVector;J)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// p2 stays a 64-bit value in its slot, as the J code requires.
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_IntVector_reserve_JLcom_scichart_core_cpp_IntVector_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for IntVector_set, whose two trailing int arguments are sent in the order
		/// given.
		/// </summary>
		static IntPtr id_IntVector_set_JLcom_scichart_core_cpp_IntVector_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_set' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("IntVector_set", "(JLcom/scichart/core/cpp/IntVector;II)V", "")]
		public static unsafe void IntVector_set (long p0, global::Com.Scichart.Core.Cpp.IntVector p1, int p2, int p3)
		{
			if (id_IntVector_set_JLcom_scichart_core_cpp_IntVector_II == IntPtr.Zero)
				id_IntVector_set_JLcom_scichart_core_cpp_IntVector_II = JNIEnv.GetStaticMethodID (class_ref, "IntVector_set", "(JLcom/scichart/core/cpp/IntVector;II)V");
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Slots 2 and 3 carry p2 then p3. Swapping these lines would swap the two ints the
				// Java method receives.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_IntVector_set_JLcom_scichart_core_cpp_IntVector_II, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for IntVector_size. Like capacity, it returns a long through the J code.
		/// </summary>
		static IntPtr id_IntVector_size_JLcom_scichart_core_cpp_IntVector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='IntVector_size' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.scichart.core.cpp.IntVector']]"
		[Register ("IntVector_size", "(JLcom/scichart/core/cpp/IntVector;)J", "")]
		public static unsafe long IntVector_size (long p0, global::Com.Scichart.Core.Cpp.IntVector p1)
		{
			if (id_IntVector_size_JLcom_scichart_core_cpp_IntVector_ == IntPtr.Zero)
				id_IntVector_size_JLcom_scichart_core_cpp_IntVector_ = JNIEnv.GetStaticMethodID (class_ref, "IntVector_size", "(JLcom/scichart/core/cpp/IntVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_IntVector_size_JLcom_scichart_core_cpp_IntVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_checkLicenseValid. The parameterless NativeCredentials_*
		/// wrappers use the CallStatic*Method overload without an argument array, so they need
		/// neither stackalloc nor the unsafe modifier.
		/// </summary>
		static IntPtr id_NativeCredentials_checkLicenseValid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_checkLicenseValid' and count(parameter)=0]"
		[Register ("NativeCredentials_checkLicenseValid", "()Z", "")]
		public static bool NativeCredentials_checkLicenseValid ()
		{
			if (id_NativeCredentials_checkLicenseValid == IntPtr.Zero)
				id_NativeCredentials_checkLicenseValid = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_checkLicenseValid", "()Z");
			try {
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_checkLicenseValid);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_checkMachineIdValid, another ()Z call with no arguments.
		/// </summary>
		static IntPtr id_NativeCredentials_checkMachineIdValid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_checkMachineIdValid' and count(parameter)=0]"
		[Register ("NativeCredentials_checkMachineIdValid", "()Z", "")]
		public static bool NativeCredentials_checkMachineIdValid ()
		{
			if (id_NativeCredentials_checkMachineIdValid == IntPtr.Zero)
				id_NativeCredentials_checkMachineIdValid = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_checkMachineIdValid", "()Z");
			try {
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_checkMachineIdValid);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_checkTrial, also a ()Z call.
		/// </summary>
		static IntPtr id_NativeCredentials_checkTrial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_checkTrial' and count(parameter)=0]"
		[Register ("NativeCredentials_checkTrial", "()Z", "")]
		public static bool NativeCredentials_checkTrial ()
		{
			if (id_NativeCredentials_checkTrial == IntPtr.Zero)
				id_NativeCredentials_checkTrial = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_checkTrial", "()Z");
			try {
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_checkTrial);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_dump. Its return code Ljava/lang/String; makes it an
		/// object call rather than a primitive one.
		/// </summary>
		static IntPtr id_NativeCredentials_dump;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_dump' and count(parameter)=0]"
		[Register ("NativeCredentials_dump", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_dump ()
		{
			if (id_NativeCredentials_dump == IntPtr.Zero)
				id_NativeCredentials_dump = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_dump", "()Ljava/lang/String;");
			try {
				// CallStaticObjectMethod returns a local reference to a Java string. GetString
				// with TransferLocalRef reads it into a .NET string and takes over that reference,
				// so no separate DeleteLocalRef is needed.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_dump), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getAllowDebugging, a ()Z getter.
		/// </summary>
		static IntPtr id_NativeCredentials_getAllowDebugging;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getAllowDebugging' and count(parameter)=0]"
		[Register ("NativeCredentials_getAllowDebugging", "()Z", "")]
		public static bool NativeCredentials_getAllowDebugging ()
		{
			if (id_NativeCredentials_getAllowDebugging == IntPtr.Zero)
				id_NativeCredentials_getAllowDebugging = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getAllowDebugging", "()Z");
			try {
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_getAllowDebugging);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getExpiryDate. The value arrives as a string, and
		/// nothing here parses it into a date.
		/// </summary>
		static IntPtr id_NativeCredentials_getExpiryDate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getExpiryDate' and count(parameter)=0]"
		[Register ("NativeCredentials_getExpiryDate", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getExpiryDate ()
		{
			if (id_NativeCredentials_getExpiryDate == IntPtr.Zero)
				id_NativeCredentials_getExpiryDate = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getExpiryDate", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getExpiryDate), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseDaysRemaining. The returned int is passed
		/// through as is.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseDaysRemaining;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseDaysRemaining' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseDaysRemaining", "()I", "")]
		public static int NativeCredentials_getLicenseDaysRemaining ()
		{
			if (id_NativeCredentials_getLicenseDaysRemaining == IntPtr.Zero)
				id_NativeCredentials_getLicenseDaysRemaining = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseDaysRemaining", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_NativeCredentials_getLicenseDaysRemaining);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameAndroid2d. This getter and the next
		/// five have one shape: a ()Ljava/lang/String; call whose local reference GetString
		/// converts and releases.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameAndroid2d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameAndroid2d' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameAndroid2d", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameAndroid2d ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameAndroid2d == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameAndroid2d = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameAndroid2d", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameAndroid2d), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameAndroid3d, same string-getter
		/// shape.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameAndroid3d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameAndroid3d' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameAndroid3d", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameAndroid3d ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameAndroid3d == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameAndroid3d = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameAndroid3d", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameAndroid3d), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameEnterprise, same string-getter
		/// shape.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameEnterprise;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameEnterprise' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameEnterprise", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameEnterprise ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameEnterprise == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameEnterprise = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameEnterprise", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameEnterprise), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameIos2d, same string-getter shape.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameIos2d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameIos2d' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameIos2d", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameIos2d ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameIos2d == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameIos2d = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameIos2d", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameIos2d), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameIos3d, same string-getter shape.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameIos3d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameIos3d' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameIos3d", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameIos3d ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameIos3d == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameIos3d = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameIos3d", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameIos3d), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameWpf2d, same string-getter shape.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameWpf2d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameWpf2d' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameWpf2d", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameWpf2d ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameWpf2d == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameWpf2d = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameWpf2d", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameWpf2d), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseFeatureNameWpf3d, the last of the six
		/// feature-name getters.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseFeatureNameWpf3d;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseFeatureNameWpf3d' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseFeatureNameWpf3d", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getLicenseFeatureNameWpf3d ()
		{
			if (id_NativeCredentials_getLicenseFeatureNameWpf3d == IntPtr.Zero)
				id_NativeCredentials_getLicenseFeatureNameWpf3d = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseFeatureNameWpf3d", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getLicenseFeatureNameWpf3d), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getLicenseType. The int is returned unchanged and is not
		/// mapped to any enum on this side.
		/// </summary>
		static IntPtr id_NativeCredentials_getLicenseType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getLicenseType' and count(parameter)=0]"
		[Register ("NativeCredentials_getLicenseType", "()I", "")]
		public static int NativeCredentials_getLicenseType ()
		{
			if (id_NativeCredentials_getLicenseType == IntPtr.Zero)
				id_NativeCredentials_getLicenseType = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getLicenseType", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_NativeCredentials_getLicenseType);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_getProductCode, another string getter.
		/// </summary>
		static IntPtr id_NativeCredentials_getProductCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_getProductCode' and count(parameter)=0]"
		[Register ("NativeCredentials_getProductCode", "()Ljava/lang/String;", "")]
		public static string NativeCredentials_getProductCode ()
		{
			if (id_NativeCredentials_getProductCode == IntPtr.Zero)
				id_NativeCredentials_getProductCode = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_getProductCode", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_NativeCredentials_getProductCode), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_hasFeature. Its result is an int (I), and it is returned
		/// without any conversion to bool.
		/// </summary>
		static IntPtr id_NativeCredentials_hasFeature_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_hasFeature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("NativeCredentials_hasFeature", "(Ljava/lang/String;)I", "")]
		public static unsafe int NativeCredentials_hasFeature (string? p0)
		{
			if (id_NativeCredentials_hasFeature_Ljava_lang_String_ == IntPtr.Zero)
				id_NativeCredentials_hasFeature_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_hasFeature", "(Ljava/lang/String;)I");
			// A .NET string cannot pass through JNI directly, so NewString creates a Java string
			// and returns a local reference. It is created before the try, so finally only
			// releases a reference that was actually made.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_NativeCredentials_hasFeature_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				// Releasing the local reference in finally means it is freed even when the Java
				// call throws. Without this, repeated calls would build up local references in the
				// current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_mergeRuntimeLicenseKey, a (String)Z call that marshals
		/// its string the same way as hasFeature.
		/// </summary>
		static IntPtr id_NativeCredentials_mergeRuntimeLicenseKey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_mergeRuntimeLicenseKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("NativeCredentials_mergeRuntimeLicenseKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool NativeCredentials_mergeRuntimeLicenseKey (string? p0)
		{
			if (id_NativeCredentials_mergeRuntimeLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_NativeCredentials_mergeRuntimeLicenseKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_mergeRuntimeLicenseKey", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_mergeRuntimeLicenseKey_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_mergeRuntimeLicenseKeyW. It differs from the method
		/// above only in the Java name it binds to; the signature is identical.
		/// </summary>
		static IntPtr id_NativeCredentials_mergeRuntimeLicenseKeyW_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_mergeRuntimeLicenseKeyW' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("NativeCredentials_mergeRuntimeLicenseKeyW", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool NativeCredentials_mergeRuntimeLicenseKeyW (string? p0)
		{
			if (id_NativeCredentials_mergeRuntimeLicenseKeyW_Ljava_lang_String_ == IntPtr.Zero)
				id_NativeCredentials_mergeRuntimeLicenseKeyW_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_mergeRuntimeLicenseKeyW", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_mergeRuntimeLicenseKeyW_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_resetRuntimeLicense, the only ()V call among the
		/// NativeCredentials wrappers.
		/// </summary>
		static IntPtr id_NativeCredentials_resetRuntimeLicense;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_resetRuntimeLicense' and count(parameter)=0]"
		[Register ("NativeCredentials_resetRuntimeLicense", "()V", "")]
		public static void NativeCredentials_resetRuntimeLicense ()
		{
			if (id_NativeCredentials_resetRuntimeLicense == IntPtr.Zero)
				id_NativeCredentials_resetRuntimeLicense = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_resetRuntimeLicense", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_NativeCredentials_resetRuntimeLicense);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_setRuntimeLicenseKey. The bool result is the Java
		/// method's Z return, passed through unchanged.
		/// </summary>
		static IntPtr id_NativeCredentials_setRuntimeLicenseKey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_setRuntimeLicenseKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("NativeCredentials_setRuntimeLicenseKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool NativeCredentials_setRuntimeLicenseKey (string? p0)
		{
			if (id_NativeCredentials_setRuntimeLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_NativeCredentials_setRuntimeLicenseKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_setRuntimeLicenseKey", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_setRuntimeLicenseKey_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				// Released whether the call returns or throws, as in the other string-taking
				// wrappers.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for NativeCredentials_setRuntimeLicenseKeyW. It has the same signature as
		/// setRuntimeLicenseKey but binds a separate Java method.
		/// </summary>
		static IntPtr id_NativeCredentials_setRuntimeLicenseKeyW_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='NativeCredentials_setRuntimeLicenseKeyW' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("NativeCredentials_setRuntimeLicenseKeyW", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool NativeCredentials_setRuntimeLicenseKeyW (string? p0)
		{
			if (id_NativeCredentials_setRuntimeLicenseKeyW_Ljava_lang_String_ == IntPtr.Zero)
				id_NativeCredentials_setRuntimeLicenseKeyW_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "NativeCredentials_setRuntimeLicenseKeyW", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_NativeCredentials_setRuntimeLicenseKeyW_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for delete_IntVector. The .NET method is named Delete_IntVector, but the
		/// lookup uses the Java name from Register, and that name must stay as it is.
		/// </summary>
		static IntPtr id_delete_IntVector_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='delete_IntVector' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_IntVector", "(J)V", "")]
		public static unsafe void Delete_IntVector (long p0)
		{
			if (id_delete_IntVector_J == IntPtr.Zero)
				id_delete_IntVector_J = JNIEnv.GetStaticMethodID (class_ref, "delete_IntVector", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Only the long is passed. This class keeps no record of the value, so no .NET
				// state changes with this call.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_delete_IntVector_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for delete_NativeCredentials, with the same (J)V shape as delete_IntVector.
		/// </summary>
		static IntPtr id_delete_NativeCredentials_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='delete_NativeCredentials' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_NativeCredentials", "(J)V", "")]
		public static unsafe void Delete_NativeCredentials (long p0)
		{
			if (id_delete_NativeCredentials_J == IntPtr.Zero)
				id_delete_NativeCredentials_J = JNIEnv.GetStaticMethodID (class_ref, "delete_NativeCredentials", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_delete_NativeCredentials_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for new_IntVector__SWIG_0, which takes no arguments and returns a long (()J).
		/// </summary>
		static IntPtr id_new_IntVector__SWIG_0;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='new_IntVector__SWIG_0' and count(parameter)=0]"
		[Register ("new_IntVector__SWIG_0", "()J", "")]
		public static long New_IntVector__SWIG_0 ()
		{
			if (id_new_IntVector__SWIG_0 == IntPtr.Zero)
				id_new_IntVector__SWIG_0 = JNIEnv.GetStaticMethodID (class_ref, "new_IntVector__SWIG_0", "()J");
			try {
				// The returned long goes to the caller as is. This class neither stores nor frees
				// it, and Delete_IntVector takes a value of the same type.
				long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_new_IntVector__SWIG_0);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for new_IntVector__SWIG_1, the (J)J variant: one long in and one long out. The
		/// Java name keeps its suffix, which separates it from the no-argument form.
		/// </summary>
		static IntPtr id_new_IntVector__SWIG_1_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='new_IntVector__SWIG_1' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("new_IntVector__SWIG_1", "(J)J", "")]
		public static unsafe long New_IntVector__SWIG_1 (long p0)
		{
			if (id_new_IntVector__SWIG_1_J == IntPtr.Zero)
				id_new_IntVector__SWIG_1_J = JNIEnv.GetStaticMethodID (class_ref, "new_IntVector__SWIG_1", "(J)J");
			try {
				// Example: New_IntVector__SWIG_1(10) sends one slot holding 10L and returns the
				// long the Java method gives back.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_new_IntVector__SWIG_1_J, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for new_NativeCredentials, a ()J call whose long result has the same type as
		/// the argument of Delete_NativeCredentials.
		/// </summary>
		static IntPtr id_new_NativeCredentials;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNativeJNI']/method[@name='new_NativeCredentials' and count(parameter)=0]"
		[Register ("new_NativeCredentials", "()J", "")]
		public static long New_NativeCredentials ()
		{
			if (id_new_NativeCredentials == IntPtr.Zero)
				id_new_NativeCredentials = JNIEnv.GetStaticMethodID (class_ref, "new_NativeCredentials", "()J");
			try {
				long __ret = JNIEnv.CallStaticLongMethod (class_ref, id_new_NativeCredentials);
				return __ret;
			} finally {
			}
		}

	}
}
