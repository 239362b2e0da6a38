/*
 * Lets C# call static methods of two Java utility classes by forwarding each call over JNI. Every
 * method follows the same path: class_ref resolves the Java class, a method ID is looked up on
 * first use and cached in a static field, arguments are packed into a stack-allocated JValue
 * array, and the static Java method is invoked. Object results are turned into managed wrappers
 * that take over the returned local reference. The only shared state is the cached class handle
 * and method IDs of each class, so calls can be made in any order without creating an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Utility {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='AttachableHelper']"
	[global::Android.Runtime.RegisterAttribute ("com/scichart/core/utility/AttachableHelper", DoNotGenerateAcw=true)]
	public sealed class AttachableHelper : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference that JNIEnv.FindClass fills on the first read of
		/// class_ref; it stays IntPtr.Zero until then, and later reads reuse it. The new modifier
		/// hides the base class's field of the same name, so this class keeps its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and static call in this class goes through this property, so the
		/// class is resolved lazily on the first member used, whichever that is.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/utility/AttachableHelper", ref java_class_handle);
			}
		}
		/// <summary>
		/// Report the Java class and managed type this wrapper binds to; the Java.Lang.Object base
		/// uses them when it decides how to dispatch calls on an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (AttachableHelper); }
		}


		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer decides whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		internal AttachableHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up on the first constructor call
		/// and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='AttachableHelper']/constructor[@name='AttachableHelper' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public AttachableHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for example when the Java
			// side created it first, so creating a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java counterpart of that subclass is created from the
			// runtime type, so later calls reach the subclass rather than the plain Java class.
			if (GetType () != typeof (AttachableHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// "<init>" with signature "()V" is the JNI name of the no-argument constructor that
			// returns nothing.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// The Java object is allocated by StartCreateInstance and its constructor runs here;
			// SetHandle with TransferLocalRef has already made the wrapper own the reference, so
			// no local reference needs to be freed afterwards.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached method ID of the static tryAttachTo overload whose first parameter is a service
		/// container; it is zero until the first call.
		/// </summary>
		static IntPtr id_tryAttachTo_Lcom_scichart_core_IServiceContainer_Lcom_scichart_core_framework_IAttachable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='AttachableHelper']/method[@name='tryAttachTo' and count(parameter)=2 and parameter[1][@type='com.scichart.core.IServiceContainer'] and parameter[2][@type='com.scichart.core.framework.IAttachable']]"
		[global::Android.Runtime.RegisterAttribute ("tryAttachTo", "(Lcom/scichart/core/IServiceContainer;Lcom/scichart/core/framework/IAttachable;)V", "")]
		public unsafe static void TryAttachTo (global::SciChart.Core.IServiceContainer services, global::SciChart.Core.Framework.IAttachable attachable)
		{
			// The lookup uses the full JNI signature, because Java has two static tryAttachTo
			// methods and only the parameter types tell them apart.
			if (id_tryAttachTo_Lcom_scichart_core_IServiceContainer_Lcom_scichart_core_framework_IAttachable_ == IntPtr.Zero)
				id_tryAttachTo_Lcom_scichart_core_IServiceContainer_Lcom_scichart_core_framework_IAttachable_ = JNIEnv.GetStaticMethodID (class_ref, "tryAttachTo", "(Lcom/scichart/core/IServiceContainer;Lcom/scichart/core/framework/IAttachable;)V");
			// The argument array lives on the stack and goes away when the method returns, so it
			// needs no cleanup; its length matches the two parameters in the signature.
			JValue* __args = stackalloc JValue [2];
			// The wrapper's existing JNI handle goes straight into the slot. Unlike the overload
			// below, no new local reference is made, so there is nothing to delete afterwards.
			__args [0] = new JValue (services);
			__args [1] = new JValue (attachable);
			// The Java method returns void, so any result is whatever it changes on the objects
			// passed in.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_tryAttachTo_Lcom_scichart_core_IServiceContainer_Lcom_scichart_core_framework_IAttachable_, __args);
		}

		/// <summary>
		/// Cached method ID for the second tryAttachTo overload. In Java its first parameter is a
		/// generic T bound to both a service provider and an attachable; C# cannot express that
		/// pair of bounds, so the parameter is a plain Java.Lang.Object and the erased JNI
		/// signature declares only the service-provider type.
		/// </summary>
		static IntPtr id_tryAttachTo_Lcom_scichart_core_IServiceProvider_Lcom_scichart_core_framework_IAttachable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='AttachableHelper']/method[@name='tryAttachTo' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='com.scichart.core.framework.IAttachable']]"
		[global::Android.Runtime.RegisterAttribute ("tryAttachTo", "(Lcom/scichart/core/IServiceProvider;Lcom/scichart/core/framework/IAttachable;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.core.IServiceProvider & com.scichart.core.framework.IAttachable"})]
		public unsafe static void TryAttachTo (global::Java.Lang.Object target, global::SciChart.Core.Framework.IAttachable attachable)
		{
			if (id_tryAttachTo_Lcom_scichart_core_IServiceProvider_Lcom_scichart_core_framework_IAttachable_ == IntPtr.Zero)
				id_tryAttachTo_Lcom_scichart_core_IServiceProvider_Lcom_scichart_core_framework_IAttachable_ = JNIEnv.GetStaticMethodID (class_ref, "tryAttachTo", "(Lcom/scichart/core/IServiceProvider;Lcom/scichart/core/framework/IAttachable;)V");
			// ToLocalJniHandle makes a new local reference for the target (IntPtr.Zero for null).
			// The finally block below frees it, so repeated calls in a long loop do not fill the
			// JNI local reference table.
			IntPtr native_target = JNIEnv.ToLocalJniHandle (target);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_target);
				__args [1] = new JValue (attachable);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_tryAttachTo_Lcom_scichart_core_IServiceProvider_Lcom_scichart_core_framework_IAttachable_, __args);
			} finally {
				// Runs even when the Java call throws, so the local reference made above is always
				// released.
				JNIEnv.DeleteLocalRef (native_target);
			}
		}

		/// <summary>
		/// Cached method ID of the static tryDetach method, which takes one attachable and returns
		/// nothing.
		/// </summary>
		static IntPtr id_tryDetach_Lcom_scichart_core_framework_IAttachable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='AttachableHelper']/method[@name='tryDetach' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.IAttachable']]"
		[global::Android.Runtime.RegisterAttribute ("tryDetach", "(Lcom/scichart/core/framework/IAttachable;)V", "")]
		public unsafe static void TryDetach (global::SciChart.Core.Framework.IAttachable attachable)
		{
			if (id_tryDetach_Lcom_scichart_core_framework_IAttachable_ == IntPtr.Zero)
				id_tryDetach_Lcom_scichart_core_framework_IAttachable_ = JNIEnv.GetStaticMethodID (class_ref, "tryDetach", "(Lcom/scichart/core/framework/IAttachable;)V");
			JValue* __args = stackalloc JValue [1];
			// A null attachable is passed as a null Java reference; how that is handled is left to
			// the Java method.
			__args [0] = new JValue (attachable);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_tryDetach_Lcom_scichart_core_framework_IAttachable_, __args);
		}

		/// <summary>
		/// Cached method ID of tryDetachFrom, whose two parameters are both attachables.
		/// </summary>
		static IntPtr id_tryDetachFrom_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_framework_IAttachable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='AttachableHelper']/method[@name='tryDetachFrom' and count(parameter)=2 and parameter[1][@type='com.scichart.core.framework.IAttachable'] and parameter[2][@type='com.scichart.core.framework.IAttachable']]"
		[global::Android.Runtime.RegisterAttribute ("tryDetachFrom", "(Lcom/scichart/core/framework/IAttachable;Lcom/scichart/core/framework/IAttachable;)V", "")]
		public unsafe static void TryDetachFrom (global::SciChart.Core.Framework.IAttachable target, global::SciChart.Core.Framework.IAttachable attachable)
		{
			if (id_tryDetachFrom_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_framework_IAttachable_ == IntPtr.Zero)
				id_tryDetachFrom_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_framework_IAttachable_ = JNIEnv.GetStaticMethodID (class_ref, "tryDetachFrom", "(Lcom/scichart/core/framework/IAttachable;Lcom/scichart/core/framework/IAttachable;)V");
			JValue* __args = stackalloc JValue [2];
			// The argument order must match the Java signature: target first, then attachable.
			// Both have the same type, so swapping them would still compile and reach Java without
			// error.
			__args [0] = new JValue (target);
			__args [1] = new JValue (attachable);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_tryDetachFrom_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_framework_IAttachable_, __args);
		}
	}
}

namespace SciChart.Core.Utility {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']"
	[global::Android.Runtime.RegisterAttribute ("com/scichart/core/utility/ComparableUtil", DoNotGenerateAcw=true)]
	public class ComparableUtil : global::Java.Lang.Object {
		/// <summary>
		/// Same lazily filled JNI class reference as in the class above, kept separately for
		/// ComparableUtil.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/utility/ComparableUtil", ref java_class_handle);
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (ComparableUtil); }
		}


		/// <summary>
		/// Protected, unlike in the sealed class above, so subclasses can chain to it when wrapping
		/// an existing Java instance.
		/// </summary>
		protected ComparableUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of ComparableUtil's no-argument Java constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/constructor[@name='ComparableUtil' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public ComparableUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same three-way construction as above: an already bound handle returns at once, a
			// subclass creates its own Java counterpart, and the base type uses the cached
			// constructor ID.
			if (Handle != IntPtr.Zero)
				return;

			// ComparableUtil is not sealed, so a managed subclass takes this branch and never uses
			// the cached id_ctor.
			if (GetType () != typeof (ComparableUtil)) {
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
		}

		/// <summary>
		/// "(D)Z" means one Java double parameter and a boolean result. The C# double is passed
		/// unchanged, because both are 64-bit IEEE values.
		/// </summary>
		static IntPtr id_canConvertToBigDecimal_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToBigDecimal' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToBigDecimal", "(D)Z", "")]
		public unsafe static bool CanConvertToBigDecimal (double value)
		{
			if (id_canConvertToBigDecimal_D == IntPtr.Zero)
				id_canConvertToBigDecimal_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToBigDecimal", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// The boolean comes straight from the Java method; no checking happens on the C# side.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToBigDecimal_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for canConvertToByte; like the other canConvertTo methods, it sends a double
		/// and returns the Java boolean result as is.
		/// </summary>
		static IntPtr id_canConvertToByte_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToByte' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToByte", "(D)Z", "")]
		public unsafe static bool CanConvertToByte (double value)
		{
			if (id_canConvertToByte_D == IntPtr.Zero)
				id_canConvertToByte_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToByte", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToByte_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for canConvertToDate with signature "(D)Z"; the answer for any given double is
		/// decided entirely in Java.
		/// </summary>
		static IntPtr id_canConvertToDate_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToDate' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToDate", "(D)Z", "")]
		public unsafe static bool CanConvertToDate (double value)
		{
			if (id_canConvertToDate_D == IntPtr.Zero)
				id_canConvertToDate_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToDate", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToDate_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for canConvertToFloat; it follows the same double-in, boolean-out pattern as
		/// the methods around it.
		/// </summary>
		static IntPtr id_canConvertToFloat_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToFloat' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToFloat", "(D)Z", "")]
		public unsafe static bool CanConvertToFloat (double value)
		{
			if (id_canConvertToFloat_D == IntPtr.Zero)
				id_canConvertToFloat_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToFloat", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToFloat_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for canConvertToInteger with the same "(D)Z" shape.
		/// </summary>
		static IntPtr id_canConvertToInteger_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToInteger' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToInteger", "(D)Z", "")]
		public unsafe static bool CanConvertToInteger (double value)
		{
			if (id_canConvertToInteger_D == IntPtr.Zero)
				id_canConvertToInteger_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToInteger", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToInteger_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for canConvertToLong with the same "(D)Z" shape.
		/// </summary>
		static IntPtr id_canConvertToLong_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToLong' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToLong", "(D)Z", "")]
		public unsafe static bool CanConvertToLong (double value)
		{
			if (id_canConvertToLong_D == IntPtr.Zero)
				id_canConvertToLong_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToLong", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToLong_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for canConvertToShort, the last of the double-to-boolean checks.
		/// </summary>
		static IntPtr id_canConvertToShort_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='canConvertToShort' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("canConvertToShort", "(D)Z", "")]
		public unsafe static bool CanConvertToShort (double value)
		{
			if (id_canConvertToShort_D == IntPtr.Zero)
				id_canConvertToShort_D = JNIEnv.GetStaticMethodID (class_ref, "canConvertToShort", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_canConvertToShort_D, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the generic compare method. T is erased to Comparable in the JNI
		/// signature, so any two Java objects can be passed from C#, and whether they can be
		/// compared is checked only on the Java side.
		/// </summary>
		static IntPtr id_compare_Ljava_lang_Comparable_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='compare' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='T']]"
		[global::Android.Runtime.RegisterAttribute ("compare", "(Ljava/lang/Comparable;Ljava/lang/Comparable;)I", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
		public unsafe static int Compare (global::Java.Lang.Object a, global::Java.Lang.Object b)
		{
			if (id_compare_Ljava_lang_Comparable_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_compare_Ljava_lang_Comparable_Ljava_lang_Comparable_ = JNIEnv.GetStaticMethodID (class_ref, "compare", "(Ljava/lang/Comparable;Ljava/lang/Comparable;)I");
			// Each argument gets its own local reference; both are deleted in the finally block,
			// even if the call throws or returns early.
			IntPtr native_a = JNIEnv.ToLocalJniHandle (a);
			IntPtr native_b = JNIEnv.ToLocalJniHandle (b);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_a);
				__args [1] = new JValue (native_b);
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_compare_Ljava_lang_Comparable_Ljava_lang_Comparable_, __args);
				return __ret;
			} finally {
				// Deleting a zero handle, which comes from a null argument, is allowed, so both
				// deletes run without null checks.
				JNIEnv.DeleteLocalRef (native_a);
				JNIEnv.DeleteLocalRef (native_b);
			}
		}

		/// <summary>
		/// Cached ID for fromDouble, which takes a double and a Java Class and returns a
		/// Comparable, erased here to Java.Lang.Object.
		/// </summary>
		static IntPtr id_fromDouble_DLjava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='fromDouble' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='java.lang.Class&lt;T&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("fromDouble", "(DLjava/lang/Class;)Ljava/lang/Comparable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
		public unsafe static global::Java.Lang.Object FromDouble (double rawDataValue, global::Java.Lang.Class type)
		{
			if (id_fromDouble_DLjava_lang_Class_ == IntPtr.Zero)
				id_fromDouble_DLjava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "fromDouble", "(DLjava/lang/Class;)Ljava/lang/Comparable;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (rawDataValue);
			__args [1] = new JValue (type);
			// CallStaticObjectMethod returns a local reference. GetObject with TransferLocalRef
			// wraps it and releases it, and a null Java result becomes a null C# result. Callers
			// that need a specific type have to convert the plain Java.Lang.Object themselves.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromDouble_DLjava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Java byte is signed, so it maps to C# sbyte. A C# byte argument does not choose this
		/// overload: for IsDefined((byte)200), C# picks the short overload, and Java receives 200
		/// as a short.
		/// </summary>
		static IntPtr id_isDefined_B;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(B)Z", "")]
		public unsafe static bool IsDefined (sbyte arg)
		{
			if (id_isDefined_B == IntPtr.Zero)
				id_isDefined_B = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(B)Z");
			JValue* __args = stackalloc JValue [1];
			// JValue has a constructor for each primitive type, so this slot is stored as a JNI
			// byte, which matches the "(B)Z" signature.
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_B, __args);
			return __ret;
		}

		/// <summary>
		/// The double overload. A float argument picks the float overload instead, so
		/// IsDefined(1.5f) calls isDefined(F), and IsDefined(1.5) calls isDefined(D).
		/// </summary>
		static IntPtr id_isDefined_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(D)Z", "")]
		public unsafe static bool IsDefined (double arg)
		{
			if (id_isDefined_D == IntPtr.Zero)
				id_isDefined_D = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(D)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_D, __args);
			return __ret;
		}

		static IntPtr id_isDefined_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(F)Z", "")]
		public unsafe static bool IsDefined (float arg)
		{
			if (id_isDefined_F == IntPtr.Zero)
				id_isDefined_F = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(F)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_F, __args);
			return __ret;
		}

		/// <summary>
		/// The int overload, which a plain integer literal chooses; for example IsDefined(5) calls
		/// isDefined(I), not the long or short version.
		/// </summary>
		static IntPtr id_isDefined_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(I)Z", "")]
		public unsafe static bool IsDefined (int arg)
		{
			if (id_isDefined_I == IntPtr.Zero)
				id_isDefined_I = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_I, __args);
			return __ret;
		}

		/// <summary>
		/// The Comparable overload passes the interface wrapper's handle directly, with no new
		/// local reference, like the other reference parameters in this class that are not typed as
		/// Java.Lang.Object.
		/// </summary>
		static IntPtr id_isDefined_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(Ljava/lang/Comparable;)Z", "")]
		public unsafe static bool IsDefined (global::Java.Lang.IComparable comparable)
		{
			if (id_isDefined_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_isDefined_Ljava_lang_Comparable_ = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(Ljava/lang/Comparable;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null comparable reaches Java as a null reference; the result for null is decided
			// by the Java method.
			__args [0] = new JValue (comparable);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_Ljava_lang_Comparable_, __args);
			return __ret;
		}

		/// <summary>
		/// The Date overload uses a separate method ID because its JNI signature names
		/// java.util.Date rather than Comparable.
		/// </summary>
		static IntPtr id_isDefined_Ljava_util_Date_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(Ljava/util/Date;)Z", "")]
		public unsafe static bool IsDefined (global::Java.Util.Date arg)
		{
			if (id_isDefined_Ljava_util_Date_ == IntPtr.Zero)
				id_isDefined_Ljava_util_Date_ = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(Ljava/util/Date;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_Ljava_util_Date_, __args);
			return __ret;
		}

		/// <summary>
		/// The long overload ("J" in JNI), chosen for long arguments such as IsDefined(5L).
		/// </summary>
		static IntPtr id_isDefined_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(J)Z", "")]
		public unsafe static bool IsDefined (long arg)
		{
			if (id_isDefined_J == IntPtr.Zero)
				id_isDefined_J = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(J)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_J, __args);
			return __ret;
		}

		/// <summary>
		/// The short overload ("S" in JNI), which also receives C# byte arguments, as shown for the
		/// sbyte version above.
		/// </summary>
		static IntPtr id_isDefined_S;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='isDefined' and count(parameter)=1 and parameter[1][@type='short']]"
		[global::Android.Runtime.RegisterAttribute ("isDefined", "(S)Z", "")]
		public unsafe static bool IsDefined (short arg)
		{
			if (id_isDefined_S == IntPtr.Zero)
				id_isDefined_S = JNIEnv.GetStaticMethodID (class_ref, "isDefined", "(S)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDefined_S, __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the generic max. Both arguments and the result are erased to Comparable,
		/// so the managed signature uses Java.Lang.Object throughout.
		/// </summary>
		static IntPtr id_max_Ljava_lang_Comparable_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='max' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='T']]"
		[global::Android.Runtime.RegisterAttribute ("max", "(Ljava/lang/Comparable;Ljava/lang/Comparable;)Ljava/lang/Comparable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
		public unsafe static global::Java.Lang.Object Max (global::Java.Lang.Object value1, global::Java.Lang.Object value2)
		{
			if (id_max_Ljava_lang_Comparable_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_max_Ljava_lang_Comparable_Ljava_lang_Comparable_ = JNIEnv.GetStaticMethodID (class_ref, "max", "(Ljava/lang/Comparable;Ljava/lang/Comparable;)Ljava/lang/Comparable;");
			IntPtr native_value1 = JNIEnv.ToLocalJniHandle (value1);
			IntPtr native_value2 = JNIEnv.ToLocalJniHandle (value2);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_value1);
				__args [1] = new JValue (native_value2);
				// The returned reference is wrapped with TransferLocalRef before the finally block
				// frees the argument references. If Java returns one of the arguments, the caller
				// still gets its own wrapper.
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_max_Ljava_lang_Comparable_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the argument references made above are deleted here; the result's reference
				// is now owned by the returned wrapper.
				JNIEnv.DeleteLocalRef (native_value1);
				JNIEnv.DeleteLocalRef (native_value2);
			}
		}

		/// <summary>
		/// Cached ID for the generic min, which has the same erased shape and reference handling as
		/// max.
		/// </summary>
		static IntPtr id_min_Ljava_lang_Comparable_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='min' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='T']]"
		[global::Android.Runtime.RegisterAttribute ("min", "(Ljava/lang/Comparable;Ljava/lang/Comparable;)Ljava/lang/Comparable;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
		public unsafe static global::Java.Lang.Object Min (global::Java.Lang.Object value1, global::Java.Lang.Object value2)
		{
			// min has the same JNI signature as max, so only the method name in this lookup tells
			// the two apart.
			if (id_min_Ljava_lang_Comparable_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_min_Ljava_lang_Comparable_Ljava_lang_Comparable_ = JNIEnv.GetStaticMethodID (class_ref, "min", "(Ljava/lang/Comparable;Ljava/lang/Comparable;)Ljava/lang/Comparable;");
			IntPtr native_value1 = JNIEnv.ToLocalJniHandle (value1);
			IntPtr native_value2 = JNIEnv.ToLocalJniHandle (value2);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_value1);
				__args [1] = new JValue (native_value2);
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_min_Ljava_lang_Comparable_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_value1);
				JNIEnv.DeleteLocalRef (native_value2);
			}
		}

		/// <summary>
		/// Cached ID for toDate from a double; the result is a Java Date wrapper, or null if Java
		/// returns null.
		/// </summary>
		static IntPtr id_toDate_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='toDate' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("toDate", "(D)Ljava/util/Date;", "")]
		public unsafe static global::Java.Util.Date ToDate (double value)
		{
			if (id_toDate_D == IntPtr.Zero)
				id_toDate_D = JNIEnv.GetStaticMethodID (class_ref, "toDate", "(D)Ljava/util/Date;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// GetObject is asked for a Java.Util.Date wrapper, which matches the declared
			// "Ljava/util/Date;" return type in the signature.
			global::Java.Util.Date __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toDate_D, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the toDate overload that takes a Comparable; it needs its own lookup
		/// because the parameter type changes the JNI signature.
		/// </summary>
		static IntPtr id_toDate_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='toDate' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
		[global::Android.Runtime.RegisterAttribute ("toDate", "(Ljava/lang/Comparable;)Ljava/util/Date;", "")]
		public unsafe static global::Java.Util.Date ToDate (global::Java.Lang.IComparable comparable)
		{
			if (id_toDate_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_toDate_Ljava_lang_Comparable_ = JNIEnv.GetStaticMethodID (class_ref, "toDate", "(Ljava/lang/Comparable;)Ljava/util/Date;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (comparable);
			global::Java.Util.Date __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toDate_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_toDouble_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='toDouble' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.RegisterAttribute ("toDouble", "(D)D", "")]
		public unsafe static double ToDouble (double value)
		{
			if (id_toDouble_D == IntPtr.Zero)
				id_toDouble_D = JNIEnv.GetStaticMethodID (class_ref, "toDouble", "(D)D");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// A primitive result comes back by value, so no reference has to be freed, unlike the
			// object-returning methods.
			double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_toDouble_D, __args);
			return __ret;
		}

		static IntPtr id_toDouble_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='ComparableUtil']/method[@name='toDouble' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
		[global::Android.Runtime.RegisterAttribute ("toDouble", "(Ljava/lang/Comparable;)D", "")]
		public unsafe static double ToDouble (global::Java.Lang.IComparable comparable)
		{
			if (id_toDouble_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_toDouble_Ljava_lang_Comparable_ = JNIEnv.GetStaticMethodID (class_ref, "toDouble", "(Ljava/lang/Comparable;)D");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (comparable);
			// Returns the Java double unchanged; how a Comparable is turned into a number is
			// decided in Java.
			double __ret = JNIEnv.CallStaticDoubleMethod  (class_ref, id_toDouble_Ljava_lang_Comparable_, __args);
			return __ret;
		}
	}
}
