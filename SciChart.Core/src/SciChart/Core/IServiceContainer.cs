/*
 * Declares a service registry addressed by Java Class objects (register, look up, test, remove)
 * and bridges it across JNI in both directions. When .NET code holds a Java object that implements
 * the interface but has no managed peer, the runtime wraps it in the invoker class, whose methods
 * call the Java methods through cached method IDs. When Java calls into a managed implementation,
 * the connector methods named in the Register attributes give the runtime cached delegates to
 * static n_ methods. Those methods find the managed peer and call its interface method. Each
 * object argument and result crosses as a JNI reference whose ownership is set per call.
 */
using System;
using Android.Runtime;

namespace SciChart.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceContainer']"
	[Register ("com/scichart/core/IServiceContainer", "", "SciChart.Core.IServiceContainerInvoker")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming Conventions", "CA1711:Identifiers should not have incorrect suffix", Justification = "Required to match Java API")]
	public partial interface IServiceContainer : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceContainer']/method[@name='deregisterService' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("deregisterService", "(Ljava/lang/Class;)V", "GetDeregisterService_Ljava_lang_Class_Handler:SciChart.Core.IServiceContainerInvoker, SciChart.Android.Core")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		void DeregisterService (Java.Lang.Class? classType);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceContainer']/method[@name='getService' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getService", "(Ljava/lang/Class;)Ljava/lang/Object;", "GetGetService_Ljava_lang_Class_Handler:SciChart.Core.IServiceContainerInvoker, SciChart.Android.Core")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		Java.Lang.Object? GetService (Java.Lang.Class? classType);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceContainer']/method[@name='hasService' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("hasService", "(Ljava/lang/Class;)Z", "GetHasService_Ljava_lang_Class_Handler:SciChart.Core.IServiceContainerInvoker, SciChart.Android.Core")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		bool HasService (Java.Lang.Class? classType);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceContainer']/method[@name='registerService' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='T']]"
		[Register ("registerService", "(Ljava/lang/Class;Ljava/lang/Object;)V", "GetRegisterService_Ljava_lang_Class_Ljava_lang_Object_Handler:SciChart.Core.IServiceContainerInvoker, SciChart.Android.Core")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		void RegisterService (Java.Lang.Class? classType, Java.Lang.Object? service);

	}

	[global::Android.Runtime.Register ("com/scichart/core/IServiceContainer", DoNotGenerateAcw=true)]
	internal partial class IServiceContainerInvoker : global::Java.Lang.Object, IServiceContainer {
		/// <summary>
		/// Resolved once when the type is initialized, and used only by Validate to check that a
		/// handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/core/IServiceContainer");

		/// <summary>
		/// Maps a raw handle to its IServiceContainer peer; transfer says whether the caller's
		/// reference is taken over or left alone.
		/// </summary>
		public static IServiceContainer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IServiceContainer> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before the base takes ownership of the handle.
		/// A handle whose object does not implement the interface fails here with an
		/// InvalidCastException that names its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					string.Format (global::System.Globalization.CultureInfo.InvariantCulture,
					"Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle),
					"com.scichart.core.IServiceContainer"));
			return handle;
		}

		/// <summary>
		/// Frees this instance's global class reference before the base releases the handle.
		/// Zeroing the field makes a repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class rather than to the
		/// interface; this instance owns it and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		public IServiceContainerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only until the current native
			// frame returns, so it is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override System.Type ThresholdType {
			get { return typeof (IServiceContainerInvoker); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Its connector builds this delegate once and caches it. The runtime calls that connector,
		/// named in the interface's Register attribute, when it binds deregisterService for a
		/// managed implementation.
		/// </summary>
		static Delegate? cb_deregisterService_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate? GetDeregisterService_Ljava_lang_Class_Handler ()
		{
			if (cb_deregisterService_Ljava_lang_Class_ == null)
				cb_deregisterService_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeregisterService_Ljava_lang_Class_);
			return cb_deregisterService_Ljava_lang_Class_;
		}

		/// <summary>
		/// Entry point from Java. It resolves the managed object behind native__this and wraps the
		/// class argument with DoNotTransfer, because those references belong to the JNI caller.
		/// </summary>
		static void n_DeregisterService_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classType)
		{
			IServiceContainer? __this = global::Java.Lang.Object.GetObject<IServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			__this.DeregisterService (classType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are instance fields here because each invoker looks them up on its own
		/// object's class_ref, and different invokers may wrap different classes.
		/// </summary>
		IntPtr id_deregisterService_Ljava_lang_Class_;
		public unsafe void DeregisterService (Java.Lang.Class? classType)
		{
			if (id_deregisterService_Ljava_lang_Class_ == IntPtr.Zero)
				id_deregisterService_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "deregisterService", "(Ljava/lang/Class;)V");
			JValue* __args = stackalloc JValue [1];
			// A null classType is passed to Java as null.
			__args [0] = new JValue (classType);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deregisterService_Ljava_lang_Class_, __args);
		}

		static Delegate? cb_getService_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate? GetGetService_Ljava_lang_Class_Handler ()
		{
			if (cb_getService_Ljava_lang_Class_ == null)
				cb_getService_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetService_Ljava_lang_Class_);
			return cb_getService_Ljava_lang_Class_;
		}

		/// <summary>
		/// The result goes back as a new local reference that Java takes over when this native
		/// method returns; a null service becomes a null handle.
		/// </summary>
		static IntPtr n_GetService_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_classType)
		{
			IServiceContainer? __this = global::Java.Lang.Object.GetObject<IServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetService (classType));
		}
#pragma warning restore 0169

		IntPtr id_getService_Ljava_lang_Class_;
		public unsafe Java.Lang.Object? GetService (Java.Lang.Class? classType)
		{
			if (id_getService_Ljava_lang_Class_ == IntPtr.Zero)
				id_getService_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getService", "(Ljava/lang/Class;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (classType);
			// TransferLocalRef lets the returned wrapper take over the local reference that
			// CallObjectMethod produced; a null Java result yields null.
			return global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getService_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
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
			IServiceContainer? __this = global::Java.Lang.Object.GetObject<IServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			// The boolean crosses JNI by value, so unlike GetService no reference handling is
			// needed.
			return __this.HasService (classType);
		}
#pragma warning restore 0169

		IntPtr id_hasService_Ljava_lang_Class_;
		public unsafe bool HasService (Java.Lang.Class? classType)
		{
			if (id_hasService_Ljava_lang_Class_ == IntPtr.Zero)
				id_hasService_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "hasService", "(Ljava/lang/Class;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (classType);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasService_Ljava_lang_Class_, __args);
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
			IServiceContainer? __this = global::Java.Lang.Object.GetObject<IServiceContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? classType = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_classType, JniHandleOwnership.DoNotTransfer);
			// Both Java arguments are wrapped without taking ownership, and the managed
			// implementation receives them as ordinary wrappers.
			global::Java.Lang.Object? service = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_service, JniHandleOwnership.DoNotTransfer);
			__this.RegisterService (classType, service);
		}
#pragma warning restore 0169

		IntPtr id_registerService_Ljava_lang_Class_Ljava_lang_Object_;
		public unsafe void RegisterService (Java.Lang.Class? classType, Java.Lang.Object? service)
		{
			if (id_registerService_Ljava_lang_Class_Ljava_lang_Object_ == IntPtr.Zero)
				id_registerService_Ljava_lang_Class_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "registerService", "(Ljava/lang/Class;Ljava/lang/Object;)V");
			// The service gets its own local reference for the call. It is deleted right after, so
			// repeated calls do not pile up local references, which JNI limits per native frame.
			IntPtr native_service = JNIEnv.ToLocalJniHandle (service);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (classType);
			__args [1] = new JValue (native_service);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerService_Ljava_lang_Class_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_service);
		}

	}

}
