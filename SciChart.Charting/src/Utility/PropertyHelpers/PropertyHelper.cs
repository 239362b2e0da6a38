/*
 * Binds the abstract Java PropertyHelper class, which is built around an IPropertyHolder and an
 * integer property id and has abstract attach and detach operations on an item. A C# subclass is
 * created through the public constructor, which makes the Java peer, and PropertyHolder reads and
 * writes the Java field directly through JNI. Java reaches managed Attach and Detach overrides
 * through the n_Attach and n_Detach callbacks. PropertyHelperInvoker implements the two methods
 * for Java-created instances by calling Java back. OnPropertyChanged and InvalidatePropertyHolder
 * forward to the Java methods; InvalidatePropertyHolder picks virtual or nonvirtual dispatch so
 * that a managed override calling its base does not loop back into itself.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Utility.PropertyHelpers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/propertyHelpers/PropertyHelper", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"E"})]
	public abstract class PropertyHelper : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/field[@name='propertyHolder']"
		[Register ("propertyHolder")]
		protected global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder PropertyHolder {
			get {
				// The field ID is a static shared by the getter and setter, so whichever accessor
				// runs first resolves it for both.
				if (propertyHolder_jfieldId == IntPtr.Zero)
					propertyHolder_jfieldId = JNIEnv.GetFieldID (class_ref, "propertyHolder", "Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;");
				// GetObjectField returns a local reference, which TransferLocalRef hands to the
				// returned wrapper.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder> (JNIEnv.GetObjectField (Handle, propertyHolder_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (propertyHolder_jfieldId == IntPtr.Zero)
					propertyHolder_jfieldId = JNIEnv.GetFieldID (class_ref, "propertyHolder", "Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;");
				// The value is turned into a local reference for SetField, and the finally block
				// frees it even if SetField throws, so repeated assignments do not pile up local
				// references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, propertyHolder_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Static because a field ID depends only on the class, not on the instance.
		static IntPtr propertyHolder_jfieldId;

		// Filled by FindClass the first time class_ref is read; later reads return this cached
		// handle through the ref argument.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/utility/propertyHelpers/PropertyHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PropertyHelper); }
		}

		// Wraps a Java object that already exists; this is used when a Java instance is handed to
		// C#, not when C# creates one.
		protected PropertyHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/constructor[@name='PropertyHelper' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.utility.propertyHelpers.IPropertyHolder'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", "")]
		public unsafe PropertyHelper (global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder propertyHolder, int propertyId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound to this object, so constructing
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments in the order of the JNI signature: the holder first, then the int property
			// id.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (propertyHolder);
			__args [1] = new JValue (propertyId);
			// For a C# subclass the Java object is created from the Java type registered for that
			// subclass, so Java calls to attach and detach reach its overrides.
			if (GetType () != typeof (PropertyHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance allocates the Java object and SetHandle binds it before
				// FinishCreateInstance runs the Java constructor, so virtual calls made from that
				// constructor can already find this managed object.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", __args);
				return;
			}

			// Constructor ID for PropertyHelper itself, cached after the first lookup.
			if (id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I, __args);
		}

		// Lazily created callback delegate for attach, named by the Register attribute on Attach.
		static Delegate cb_attach_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetAttach_Ljava_lang_Object_Handler ()
		{
			if (cb_attach_Ljava_lang_Object_ == null)
				cb_attach_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Attach_Ljava_lang_Object_);
			return cb_attach_Ljava_lang_Object_;
		}

		// The item arrives as a plain Java object because the Java type parameter E appears as
		// java.lang.Object in the signature.
		static void n_Attach_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
			__this.Attach (item);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/method[@name='attach' and count(parameter)=1 and parameter[1][@type='E']]"
		[Register ("attach", "(Ljava/lang/Object;)V", "GetAttach_Ljava_lang_Object_Handler")]
		protected abstract void Attach (global::Java.Lang.Object item);

		// Lazily created callback delegate for detach.
		static Delegate cb_detach_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetDetach_Ljava_lang_Object_Handler ()
		{
			if (cb_detach_Ljava_lang_Object_ == null)
				cb_detach_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Detach_Ljava_lang_Object_);
			return cb_detach_Ljava_lang_Object_;
		}

		// Same conversion as the attach callback, then forwards to the managed Detach.
		static void n_Detach_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
			__this.Detach (item);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/method[@name='detach' and count(parameter)=1 and parameter[1][@type='E']]"
		[Register ("detach", "(Ljava/lang/Object;)V", "GetDetach_Ljava_lang_Object_Handler")]
		protected abstract void Detach (global::Java.Lang.Object item);

		// Lazily created callback delegate for invalidatePropertyHolder, used when a C# subclass
		// overrides it.
		static Delegate cb_invalidatePropertyHolder;
		#pragma warning disable 0169
		static Delegate GetInvalidatePropertyHolderHandler ()
		{
			if (cb_invalidatePropertyHolder == null)
				cb_invalidatePropertyHolder = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidatePropertyHolder);
			return cb_invalidatePropertyHolder;
		}

		// Java calls this when invalidatePropertyHolder is overridden in C#; it dispatches to the
		// managed override.
		static void n_InvalidatePropertyHolder (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidatePropertyHolder ();
		}
		#pragma warning restore 0169

		static IntPtr id_invalidatePropertyHolder;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/method[@name='invalidatePropertyHolder' and count(parameter)=0]"
		[Register ("invalidatePropertyHolder", "()V", "GetInvalidatePropertyHolderHandler")]
		protected virtual unsafe void InvalidatePropertyHolder ()
		{
			// Cached ID used for ordinary virtual calls on exact binding types.
			if (id_invalidatePropertyHolder == IntPtr.Zero)
				id_invalidatePropertyHolder = JNIEnv.GetMethodID (class_ref, "invalidatePropertyHolder", "()V");
			// When the runtime type is the binding type, a normal virtual call is made; for a C#
			// subclass the Java method is called nonvirtually on ThresholdClass, so
			// base.InvalidatePropertyHolder() in an override reaches Java's code and does not come
			// back into the override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invalidatePropertyHolder);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidatePropertyHolder", "()V"));
		}

		static IntPtr id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/method[@name='onPropertyChanged' and count(parameter)=2 and parameter[1][@type='E'] and parameter[2][@type='E']]"
		[Register ("onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
		public unsafe void OnPropertyChanged (global::Java.Lang.Object oldValue, global::Java.Lang.Object newValue)
		{
			// Cached method ID for onPropertyChanged, resolved on first call.
			if (id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V");
			// Both values become local references before the try block, and the finally block
			// deletes them after the call, whether or not it throws.
			IntPtr native_oldValue = JNIEnv.ToLocalJniHandle (oldValue);
			IntPtr native_newValue = JNIEnv.ToLocalJniHandle (newValue);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_oldValue);
				__args [1] = new JValue (native_newValue);
				JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_oldValue);
				JNIEnv.DeleteLocalRef (native_newValue);
			}
		}

	}

	/// <summary>
	/// Concrete class used to wrap Java instances whose managed type is the abstract
	/// PropertyHelper; it implements Attach and Detach by calling the Java methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/utility/propertyHelpers/PropertyHelper", DoNotGenerateAcw=true)]
	internal class PropertyHelperInvoker : global::SciChart.Charting.Utility.PropertyHelpers.PropertyHelper {
		public PropertyHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker type makes GetType() == ThresholdType true for invokers, so
		/// InvalidatePropertyHolder uses plain virtual dispatch for them.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PropertyHelperInvoker); }
		}

		/// <summary>
		/// Static cached method ID for attach, shared by all invoker instances.
		/// </summary>
		static IntPtr id_attach_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/method[@name='attach' and count(parameter)=1 and parameter[1][@type='E']]"
		[Register ("attach", "(Ljava/lang/Object;)V", "GetAttach_Ljava_lang_Object_Handler")]
		protected override unsafe void Attach (global::Java.Lang.Object item)
		{
			if (id_attach_Ljava_lang_Object_ == IntPtr.Zero)
				id_attach_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "attach", "(Ljava/lang/Object;)V");
			// The item is converted to a local reference that the finally block frees after the
			// call.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_item);
				JNIEnv.CallVoidMethod (Handle, id_attach_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
			}
		}

		/// <summary>
		/// Static cached method ID for detach.
		/// </summary>
		static IntPtr id_detach_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='PropertyHelper']/method[@name='detach' and count(parameter)=1 and parameter[1][@type='E']]"
		[Register ("detach", "(Ljava/lang/Object;)V", "GetDetach_Ljava_lang_Object_Handler")]
		protected override unsafe void Detach (global::Java.Lang.Object item)
		{
			if (id_detach_Ljava_lang_Object_ == IntPtr.Zero)
				id_detach_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "detach", "(Ljava/lang/Object;)V");
			// Same reference handling as Attach: convert, call, then free in the finally block
			// even on failure.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_item);
				JNIEnv.CallVoidMethod (Handle, id_detach_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
			}
		}

	}

}
