/*
 * Lets .NET code drive a Java com/scichart/core/utility/objectPooling/ObjectPool through JNI by
 * calling its isEmpty, get, put and size methods on the Java instance held in Handle. Every member
 * looks up its Java method ID on first use, caches it in a static field, and reuses it afterwards.
 * An instance needs a live Handle before any member is called: either the public constructor
 * creates a new Java object from a factory, or the internal constructor wraps one that already
 * exists. Get hands items back as plain Java.Lang.Object, so callers cast them to the type they
 * expect, while Put takes any Java.Lang.Object and passes it to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Utility.ObjectPooling
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']"
	[global::Android.Runtime.RegisterAttribute ("com/scichart/core/utility/objectPooling/ObjectPool", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T extends com.scichart.core.framework.ICleanable"})]
	public sealed partial class ObjectPool : global::Java.Lang.Object {
		// FindClass fills java_class_handle through the ref argument, and class_ref keeps the
		// resolved class that every method-ID lookup below uses.
		internal static IntPtr java_class_handle;
		internal new static readonly IntPtr class_ref = JNIEnv.FindClass ("com/scichart/core/utility/objectPooling/ObjectPool", ref java_class_handle);

		// Tells the Java.Lang.Object base which Java class and which .NET type this wrapper binds
		// to.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ObjectPool); }
		}

		// Wraps an existing Java reference, and transfer decides whether this wrapper takes
		// ownership of that reference.
		internal ObjectPool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_core_common_Factory_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']/constructor[@name='ObjectPool' and count(parameter)=1 and parameter[1][@type='com.scichart.core.common.Factory']]"
		[Register (".ctor", "(Lcom/scichart/core/common/Factory;)V", "")]
		public unsafe ObjectPool (global::SciChart.Core.Common.IFactory factory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The factory goes in as the one JNI argument that matches the (Factory)V
				// constructor signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (factory);

				// A .NET subclass needs a Java instance of its own registered type, so creation
				// goes through GetType() here, and only an exact ObjectPool uses the cached
				// constructor ID below.
				if (GetType () != typeof (ObjectPool)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/core/common/Factory;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocates the object, SetHandle binds it to this
					// wrapper, and only then does FinishCreateInstance run the Java constructor
					// with the factory.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/core/common/Factory;)V", __args);
					return;
				}

				// A zero ID means the constructor has not been looked up yet, so the lookup runs
				// once and is reused.
				if (id_ctor_Lcom_scichart_core_common_Factory_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_core_common_Factory_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/core/common/Factory;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_core_common_Factory_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_core_common_Factory_, __args);
			} finally {
			}
		}

		static IntPtr id_isEmpty;
		public bool IsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']/method[@name='isEmpty' and count(parameter)=0]"
			[Register ("isEmpty", "()Z", "")]
			get {
				if (id_isEmpty == IntPtr.Zero)
					id_isEmpty = JNIEnv.GetMethodID (class_ref, "isEmpty", "()Z");
				// Nothing is kept on the .NET side, so each read asks Java again.
				return JNIEnv.CallBooleanMethod  (Handle, id_isEmpty);
			}
		}

		static IntPtr id_get;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Lcom/scichart/core/framework/ICleanable;", "")]
		public global::Java.Lang.Object Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Lcom/scichart/core/framework/ICleanable;");
			// TransferLocalRef gives the returned local reference to the wrapper, and a null Java
			// result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_get_Lcom_scichart_core_common_Factory_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']/method[@name='get' and count(parameter)=1 and parameter[1][@type='com.scichart.core.common.Factory']]"
		[Register ("get", "(Lcom/scichart/core/common/Factory;)Lcom/scichart/core/framework/ICleanable;", "")]
		public unsafe global::Java.Lang.Object Get (global::SciChart.Core.Common.IFactory factory)
		{
			if (id_get_Lcom_scichart_core_common_Factory_ == IntPtr.Zero)
				id_get_Lcom_scichart_core_common_Factory_ = JNIEnv.GetMethodID (class_ref, "get", "(Lcom/scichart/core/common/Factory;)Lcom/scichart/core/framework/ICleanable;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (factory);

			// Works like Get(), but calls the Java get overload that takes the factory and wraps
			// its result the same way.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_get_Lcom_scichart_core_common_Factory_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_put_Lcom_scichart_core_framework_ICleanable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']/method[@name='put' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.ICleanable']]"
		[Register ("put", "(Lcom/scichart/core/framework/ICleanable;)V", "")]
		public unsafe void Put (global::Java.Lang.Object item)
		{
			if (id_put_Lcom_scichart_core_framework_ICleanable_ == IntPtr.Zero)
				id_put_Lcom_scichart_core_framework_ICleanable_ = JNIEnv.GetMethodID (class_ref, "put", "(Lcom/scichart/core/framework/ICleanable;)V");
			// The item becomes a local JNI reference that this method owns, and the finally
			// releases it even if the Java put call throws.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_item);

				JNIEnv.CallVoidMethod  (Handle, id_put_Lcom_scichart_core_framework_ICleanable_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
			}
		}

		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.objectPooling']/class[@name='ObjectPool']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "")]
		public int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Returns the Java int unchanged on every call.
			return JNIEnv.CallIntMethod  (Handle, id_size);
		}

	}
}
