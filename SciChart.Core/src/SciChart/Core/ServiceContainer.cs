/*
 * Peer for a concrete Java service container that .NET code can create, use and subclass. Each
 * public method forwards its call to the Java object through a method ID cached in a static field.
 * When a managed subclass overrides a method, Java reaches that override through the method's
 * connector delegate and static n_ method. The GetType() == ThresholdType test in each method
 * chooses between a normal virtual call and a non-virtual call to the Java base implementation,
 * which lets an override call base without looping back into itself.
 */
using System;
using Android.Runtime;

namespace SciChart.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core']/class[@name='ServiceContainer']"
	[global::Android.Runtime.Register ("com/scichart/core/ServiceContainer", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming Conventions", "CA1709:Identifiers should be cased correctly", Justification = "Required to match Java API")]
	public partial class ServiceContainer : global::Java.Lang.Object, global::SciChart.Core.IServiceContainer {
		/// <summary>
		/// Cached global reference to the Java class, filled on the first read of class_ref;
		/// derived peers can hide it with their own.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/ServiceContainer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the managed and Java class hierarchies meet.
		/// Methods below call non-virtually whenever the runtime type differs from ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ServiceContainer); }
		}

		/// <summary>
		/// Used by the runtime and by subclasses to wrap an existing Java object instead of
		/// creating one.
		/// </summary>
		protected ServiceContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core']/class[@name='ServiceContainer']/constructor[@name='ServiceContainer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ServiceContainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when the peer is being bound to a Java object that already exists, so no
			// new instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// A managed subclass is instantiated as its own Java type so that Java calls to
			// overridden methods reach the managed overrides. Only the exact type uses the cached
			// constructor ID below.
			if (GetType () != typeof (ServiceContainer)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

		static Delegate? cb_deregisterService_Ljava_lang_Class_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute below. The runtime calls it when a managed
		/// subclass overrides the method, and the delegate is built once and cached.
		/// </summary>
		static Delegate GetDeregisterService_Ljava_lang_Class_Handler ()
		{
			if (cb_deregisterService_Ljava_lang_Class_ == null)
				cb_deregisterService_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeregisterService_Ljava_lang_Class_);
			return cb_deregisterService_Ljava_lang_Class_;
		}

		/// <summary>
		/// Entry from Java into a managed override. It looks up the managed peer and wraps the
		/// class argument without taking ownership of either JNI reference.
		/// </summary>
		static void n_DeregisterService_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classType)
		{
			global::SciChart.Core.ServiceContainer __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.ServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			__this.DeregisterService (classType);
		}
#pragma warning restore 0169

		static IntPtr id_deregisterService_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='ServiceContainer']/method[@name='deregisterService' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("deregisterService", "(Ljava/lang/Class;)V", "GetDeregisterService_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe void DeregisterService (Java.Lang.Class? classType)
		{
			if (id_deregisterService_Ljava_lang_Class_ == IntPtr.Zero)
				id_deregisterService_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "deregisterService", "(Ljava/lang/Class;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (classType);
			// Worked case: a subclass overrides DeregisterService and calls base. GetType() is
			// then the subclass, not ThresholdType, so this takes the non-virtual branch and runs
			// the Java base method directly. A virtual call would instead dispatch to the
			// subclass's Java type, come back through n_DeregisterService_Ljava_lang_Class_ into
			// the override, and recurse. The non-virtual ID is looked up on each such call rather
			// than cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deregisterService_Ljava_lang_Class_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deregisterService", "(Ljava/lang/Class;)V"), __args);
		}

		static Delegate? cb_getService_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetService_Ljava_lang_Class_Handler ()
		{
			if (cb_getService_Ljava_lang_Class_ == null)
				cb_getService_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetService_Ljava_lang_Class_);
			return cb_getService_Ljava_lang_Class_;
		}

		static IntPtr n_GetService_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classType)
		{
			global::SciChart.Core.ServiceContainer __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.ServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			// Hands the result back as a new local reference for Java to take over; a null result
			// becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.GetService (classType));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached once for exact-type calls; the subclass path looks up its ID on ThresholdClass
		/// each time.
		/// </summary>
		static IntPtr id_getService_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='ServiceContainer']/method[@name='getService' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getService", "(Ljava/lang/Class;)Ljava/lang/Object;", "GetGetService_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object? GetService (Java.Lang.Class? classType)
		{
			if (id_getService_Ljava_lang_Class_ == IntPtr.Zero)
				id_getService_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getService", "(Ljava/lang/Class;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (classType);
			global::Java.Lang.Object? __result;
			// Uses the same dispatch choice as DeregisterService. Either way, the wrapper takes
			// over the returned local reference through TransferLocalRef, and a null Java result
			// comes back as null.
			if (GetType () == ThresholdType)
				__result = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getService_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__result = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getService", "(Ljava/lang/Class;)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

		static Delegate? cb_hasService_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetHasService_Ljava_lang_Class_Handler ()
		{
			if (cb_hasService_Ljava_lang_Class_ == null)
				cb_hasService_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasService_Ljava_lang_Class_);
			return cb_hasService_Ljava_lang_Class_;
		}

		static bool n_HasService_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classType)
		{
			global::SciChart.Core.ServiceContainer __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.ServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			// The boolean result crosses JNI by value, so unlike GetService no reference is
			// created for it.
			return __this.HasService (classType);
		}
#pragma warning restore 0169

		static IntPtr id_hasService_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='ServiceContainer']/method[@name='hasService' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("hasService", "(Ljava/lang/Class;)Z", "GetHasService_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe bool HasService (Java.Lang.Class? classType)
		{
			if (id_hasService_Ljava_lang_Class_ == IntPtr.Zero)
				id_hasService_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "hasService", "(Ljava/lang/Class;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (classType);
			bool __result;
			// Exact ServiceContainer instances call virtually. Subclass instances call the Java
			// base method non-virtually, so base.HasService from an override does not re-enter the
			// override.
			if (GetType () == ThresholdType)
				__result = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasService_Ljava_lang_Class_, __args);
			else
				__result = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasService", "(Ljava/lang/Class;)Z"), __args);
			return __result;
		}

		static Delegate? cb_registerService_Ljava_lang_Class_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRegisterService_Ljava_lang_Class_Ljava_lang_Object_Handler ()
		{
			if (cb_registerService_Ljava_lang_Class_Ljava_lang_Object_ == null)
				cb_registerService_Ljava_lang_Class_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterService_Ljava_lang_Class_Ljava_lang_Object_);
			return cb_registerService_Ljava_lang_Class_Ljava_lang_Object_;
		}

		static void n_RegisterService_Ljava_lang_Class_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classType, IntPtr native_service)
		{
			global::SciChart.Core.ServiceContainer __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.ServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			// The service is wrapped with DoNotTransfer because the JNI caller still owns that
			// reference.
			global::Java.Lang.Object? service = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_service, JniHandleOwnership.DoNotTransfer);
			__this.RegisterService (classType, service);
		}
#pragma warning restore 0169

		static IntPtr id_registerService_Ljava_lang_Class_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='ServiceContainer']/method[@name='registerService' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='T']]"
		[Register ("registerService", "(Ljava/lang/Class;Ljava/lang/Object;)V", "GetRegisterService_Ljava_lang_Class_Ljava_lang_Object_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe void RegisterService (Java.Lang.Class? classType, Java.Lang.Object? service)
		{
			if (id_registerService_Ljava_lang_Class_Ljava_lang_Object_ == IntPtr.Zero)
				id_registerService_Ljava_lang_Class_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "registerService", "(Ljava/lang/Class;Ljava/lang/Object;)V");
			// The service gets its own local reference for the call. The finally block releases it
			// even if the Java method throws, so failed calls do not leave local references
			// behind.
			IntPtr native_service = JNIEnv.ToLocalJniHandle (service);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (classType);
				__args [1] = new JValue (native_service);
				// Dispatch follows the same rule as the other methods: virtual for exact
				// instances, and non-virtual to the Java base for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerService_Ljava_lang_Class_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerService", "(Ljava/lang/Class;Ljava/lang/Object;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_service);
			}
		}

	}
}
