/*
 * Lets .NET code use and subclass a Java abstract class that watches an observable collection and
 * tracks a property holder, with every call crossing the JNI boundary. Java-to-.NET calls come in
 * through the static n_ callbacks. Each Get...Handler lazily builds a delegate for its callback,
 * and that handler is the one named in a Register attribute. The callback resolves the managed
 * wrapper and its arguments with GetObject and then calls the managed method. .NET-to-Java calls
 * go the other way: the managed methods cache Java method IDs taken from class_ref and invoke
 * them. Calls are virtual when GetType() equals ThresholdType and nonvirtual otherwise.
 * CollectionPropertyHelperInvoker wraps Java instances that have no managed subclass and forwards
 * the abstract AttachTo and Detach to Java.
 */
using Android.Runtime;
using SciChart.Core.Observable;
using SciChart.Core;
using Java.Interop;
using Java.Lang;
using System;

namespace SciChart.Charting.Utility.PropertyHelpers {
	[global::Android.Runtime.Register ("com/scichart/charting/utility/propertyHelpers/CollectionPropertyHelper", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"E"})]
	public abstract class CollectionPropertyHelper : global::Java.Lang.Object, global::SciChart.Core.Observable.ICollectionObserver {

		// Cached JNI field ID for the Java propertyHolder field. It stays zero until the first get
		// or set of PropertyHolder, and both accessors fill and reuse the same cache.
		static IntPtr propertyHolder_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/field[@name='propertyHolder']"
		[Register ("propertyHolder")]
		protected IPropertyHolder PropertyHolder {
			get {
				if (propertyHolder_jfieldId == IntPtr.Zero)
					propertyHolder_jfieldId = JNIEnv.GetFieldID (class_ref, "propertyHolder", "Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;");
				// GetObjectField returns a new local reference. TransferLocalRef hands that
				// reference to GetObject, which takes ownership, so no separate DeleteLocalRef is
				// needed here.
				return global::Java.Lang.Object.GetObject<IPropertyHolder>(JNIEnv.GetObjectField (Handle, propertyHolder_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (propertyHolder_jfieldId == IntPtr.Zero)
					propertyHolder_jfieldId = JNIEnv.GetFieldID (class_ref, "propertyHolder", "Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;");
				// ToLocalJniHandle makes a local reference to the value's Java peer for SetField.
				// The finally block releases it even if SetField throws, so repeated sets do not
				// pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, propertyHolder_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Cached Java class reference. It is filled by the FindClass call in class_ref and then
		// reused by every field, method and constructor lookup in both classes.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass receives java_class_handle by ref, so the class is resolved on the
				// first access and later accesses return the stored handle.
				return JNIEnv.FindClass ("com/scichart/charting/utility/propertyHelpers/CollectionPropertyHelper", ref java_class_handle);
			}
		}

		// Java class whose implementation is invoked directly by the nonvirtual calls below.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Compared with GetType() in each Java-calling method to choose between virtual and
		// nonvirtual dispatch. The invoker overrides it with its own type.
		protected override global::System.Type ThresholdType {
			get { return typeof (CollectionPropertyHelper); }
		}

		// Wraps an existing Java object. The transfer value tells the wrapper whether it takes
		// ownership of javaReference.
		protected CollectionPropertyHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/constructor[@name='CollectionPropertyHelper' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.utility.propertyHelpers.IPropertyHolder'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", "")]
		public unsafe CollectionPropertyHelper (IPropertyHolder propertyHolder, int propertyId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when a Java object is being bound to this wrapper. In that
			// case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The argument order and types must match the signature: an object reference for
			// propertyHolder first, then the int propertyId.
			JValue* __args = stackalloc JValue [2];
			 __args [0] = new JValue (propertyHolder);
			__args [1] = new JValue (propertyId);
			// For a managed subclass, the instance is created from the subclass's own registered
			// Java class. Java-side overrides then route back into the managed overrides.
			if (GetType () != typeof (CollectionPropertyHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates the object, and SetHandle binds it to this
				// wrapper before FinishCreateInstance runs the Java constructor. Any callback made
				// during construction can therefore already find the managed peer.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", __args);
				return;
			}

			if (id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I, __args);
		}

		// Cached delegate for the attachTo callback. It is built once by the handler below.
		static Delegate cb_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		// Returns the delegate that Java uses when it calls attachTo on an instance whose behavior
		// lives in managed code, creating it on the first request.
		static Delegate GetAttachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_;
		}

		// GetObject with DoNotTransfer looks up or creates wrappers without taking ownership of
		// the references Java passed in. The ! operators only silence nullable warnings; they do
		// not check for null.
		static void n_AttachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_services)
		{
			var __this = global::Java.Lang.Object.GetObject<CollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed AttachTo override of the wrapper's runtime type.
			__this.AttachTo (item, services);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='attachTo' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Ljava/lang/Object;Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_Handler")]
		protected abstract void AttachTo (global::Java.Lang.Object item, global::SciChart.Core.IServiceContainer services);

		// Cached delegate for the detach callback, built lazily by
		// GetDetach_Ljava_lang_Object_Handler.
		static Delegate cb_detach_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetDetach_Ljava_lang_Object_Handler ()
		{
			if (cb_detach_Ljava_lang_Object_ == null)
				cb_detach_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_Detach_Ljava_lang_Object_);
			return cb_detach_Ljava_lang_Object_;
		}

		// Java-side entry point for detach. It resolves the wrapper and the item without taking
		// ownership, then calls the managed Detach.
		static void n_Detach_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<CollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer)!;
			__this.Detach (item);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='detach' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("detach", "(Ljava/lang/Object;)V", "GetDetach_Ljava_lang_Object_Handler")]
		protected abstract void Detach (global::Java.Lang.Object item);

		// Cached delegate for the invalidatePropertyHolder callback.
		static Delegate cb_invalidatePropertyHolder;
#pragma warning disable 0169
		static Delegate GetInvalidatePropertyHolderHandler ()
		{
			if (cb_invalidatePropertyHolder == null)
				cb_invalidatePropertyHolder = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_InvalidatePropertyHolder);
			return cb_invalidatePropertyHolder;
		}

		// Java-side entry point that forwards straight to the managed InvalidatePropertyHolder, so
		// a managed override runs when Java calls this method.
		static void n_InvalidatePropertyHolder (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InvalidatePropertyHolder ();
		}
#pragma warning restore 0169

		// Cached method ID used only on the virtual-call path of InvalidatePropertyHolder.
		static IntPtr id_invalidatePropertyHolder;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='invalidatePropertyHolder' and count(parameter)=0]"
		[Register ("invalidatePropertyHolder", "()V", "GetInvalidatePropertyHolderHandler")]
		protected virtual void InvalidatePropertyHolder ()
		{
			if (id_invalidatePropertyHolder == IntPtr.Zero)
				id_invalidatePropertyHolder = JNIEnv.GetMethodID (class_ref, "invalidatePropertyHolder", "()V");
			// Suppose a subclass named MyHelper overrides this method and calls base. GetType() is
			// MyHelper, which differs from ThresholdType, so the nonvirtual call runs the Java
			// base implementation. A virtual call there would reach Java's override, which calls
			// back into MyHelper's override again without end. The nonvirtual path looks up its
			// method ID on every call instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invalidatePropertyHolder);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidatePropertyHolder", "()V"));
		}

		// Cached delegate for the onCollectionChanged callback.
		static Delegate cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
		{
			if (cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
				cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_);
			return cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		}

		// Java-side entry point used when the observed collection changes. It wraps the collection
		// and its event args, then calls the managed OnCollectionChanged.
		static void n_OnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_collection, IntPtr native_args)
		{
			var __this = global::Java.Lang.Object.GetObject<CollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.ObservableCollection collection = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (native_collection, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.CollectionChangedEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCollectionChanged (collection, args);
		}
#pragma warning restore 0169

		// Cached method ID for onCollectionChanged, used only on the virtual-call path.
		static IntPtr id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Cached delegate for the onCollectionDrasticallyChanged callback.
		static Delegate cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_;
#pragma warning disable 0169
		static Delegate GetOnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_Handler ()
		{
			if (cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ == null)
				cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_);
			return cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_;
		}

		// Java-side entry point that receives the old and new collections and forwards both to the
		// managed OnCollectionDrasticallyChanged.
		static void n_OnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldValue, IntPtr native_newValue)
		{
			var __this = global::Java.Lang.Object.GetObject<CollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.ObservableCollection oldValue = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (native_oldValue, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.ObservableCollection newValue = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (native_newValue, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCollectionDrasticallyChanged (oldValue, newValue);
		}
#pragma warning restore 0169

		// Cached method ID for onCollectionDrasticallyChanged, used only on the virtual-call path.
		static IntPtr id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='onCollectionChanged' and count(parameter)=2 and parameter[1][@type='com.scichart.core.observable.ObservableCollection'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[Register ("onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
		public virtual unsafe void OnCollectionChanged (global::SciChart.Core.Observable.ObservableCollection collection, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			// JValue takes the Java handles of collection and args directly, so no extra local
			// references are created or released.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (collection);
			__args [1] = new JValue (args);
			// This uses the same dispatch rule as InvalidatePropertyHolder. A call to base from a
			// managed override runs the Java base implementation instead of recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V"), __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='onCollectionDrasticallyChanged' and count(parameter)=2 and parameter[1][@type='com.scichart.core.observable.ObservableCollection'] and parameter[2][@type='com.scichart.core.observable.ObservableCollection']]"
		[Register ("onCollectionDrasticallyChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/ObservableCollection;)V", "GetOnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_Handler")]
		public virtual unsafe void OnCollectionDrasticallyChanged (global::SciChart.Core.Observable.ObservableCollection oldValue, global::SciChart.Core.Observable.ObservableCollection newValue)
		{
			if (id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ == IntPtr.Zero)
				id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ = JNIEnv.GetMethodID (class_ref, "onCollectionDrasticallyChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/ObservableCollection;)V");
			// The old collection goes first and the new one second, matching the Java signature's
			// parameter order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (oldValue);
			__args [1] = new JValue (newValue);
			// A virtual call is made for the threshold type itself, and a nonvirtual call to
			// ThresholdClass's implementation for managed subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCollectionDrasticallyChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/ObservableCollection;)V"), __args);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/propertyHelpers/CollectionPropertyHelper", DoNotGenerateAcw=true)]
	internal class CollectionPropertyHelperInvoker : CollectionPropertyHelper {

		/// <summary>
		/// Concrete wrapper created from an existing handle, for Java instances whose class has no
		/// managed counterpart. It makes the abstract base usable from .NET.
		/// </summary>
		public CollectionPropertyHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning its own type makes GetType() equal ThresholdType. The inherited methods then
		/// use virtual Java calls, which reach the Java object's actual implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CollectionPropertyHelperInvoker); }
		}

		/// <summary>
		/// Cached method ID for attachTo, looked up from class_ref on the first call.
		/// </summary>
		static IntPtr id_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='attachTo' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Ljava/lang/Object;Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_Handler")]
		protected override unsafe void AttachTo (global::Java.Lang.Object item, global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Ljava/lang/Object;Lcom/scichart/core/IServiceContainer;)V");
			// The item is turned into a local reference for the call and released in the finally
			// block, including when the Java call throws. The services argument is passed as its
			// existing handle.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_item);
				__args [1] = new JValue (services);
				// A virtual call, so the override defined by the Java object's concrete class
				// runs.
				JNIEnv.CallVoidMethod  (Handle, id_attachTo_Ljava_lang_Object_Lcom_scichart_core_IServiceContainer_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
			}
		}

		/// <summary>
		/// Cached method ID for detach, looked up from class_ref on the first call.
		/// </summary>
		static IntPtr id_detach_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='CollectionPropertyHelper']/method[@name='detach' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("detach", "(Ljava/lang/Object;)V", "GetDetach_Ljava_lang_Object_Handler")]
		protected override unsafe void Detach (global::Java.Lang.Object item)
		{
			if (id_detach_Ljava_lang_Object_ == IntPtr.Zero)
				id_detach_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "detach", "(Ljava/lang/Object;)V");
			// The item's local reference lives only for this call and is deleted in the finally
			// block.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_item);
				// A virtual call into Java, so the Java object's own detach implementation handles
				// the item.
				JNIEnv.CallVoidMethod  (Handle, id_detach_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_item);
			}
		}

	}

}
