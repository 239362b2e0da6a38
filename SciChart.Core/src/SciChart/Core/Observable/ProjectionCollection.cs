/*
 * Binds a Java observable collection that is built from a projection function and, optionally, a
 * source collection. It also implements the collection-observer interface, so change notifications
 * can be forwarded into Java. SourceCollection can be read or replaced after construction. The
 * add, addAll and set overrides turn each managed argument into a JNI local reference, call the
 * Java method on Handle, and delete that reference in a finally block, so no argument reference
 * outlives its call. Every Java method ID is looked up once per signature and cached in a static
 * field that all instances share.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Observable
{
	[global::Android.Runtime.Register ("com/scichart/core/observable/ProjectionCollection", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T","TSource"})]
	public sealed class ProjectionCollection : global::SciChart.Core.Observable.ObservableCollection, global::SciChart.Core.Observable.ICollectionObserver {
		// Cached class reference, filled lazily by FindClass when class_ref is first read.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/observable/ProjectionCollection", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProjectionCollection); }
		}

		internal ProjectionCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		private static  IntPtr id_ctor_Lcom_scichart_core_common_Func1_;
		[Register (".ctor", "(Lcom/scichart/core/common/Func1;)V", "")]
		public unsafe ProjectionCollection (global::SciChart.Core.Common.IFunc1 projectionFunc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer already exists, so construction never creates a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/scichart/core/common/Func1;)V";
			JValue* __args = stackalloc JValue [1];
			// projectionFunc is passed to Java as an object reference inside the JValue.
			__args [0] = new JValue (projectionFunc);

			if (GetType () != typeof (ProjectionCollection)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Caches the constructor ID on first use. The Start/Finish pair allocates the Java
			// object, takes its local reference and then runs the constructor with __args.
			if (id_ctor_Lcom_scichart_core_common_Func1_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_core_common_Func1_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/core/common/Func1;)V");

			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_core_common_Func1_, __args),
					JniHandleOwnership.TransferLocalRef);

			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_core_common_Func1_, __args);
		}

		private static  IntPtr id_ctor_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_common_Func1_;
		[Register (".ctor", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/common/Func1;)V", "")]
		public unsafe ProjectionCollection (global::SciChart.Core.Observable.ObservableCollection sourceCollection, global::SciChart.Core.Common.IFunc1 projectionFunc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/common/Func1;)V";
			JValue* __args = stackalloc JValue [2];
			// The source collection goes first and the function second; this order must match the
			// signature string, or Java receives the wrong argument types.
			__args [0] = new JValue (sourceCollection);
			__args [1] = new JValue (projectionFunc);

			if (GetType () != typeof (ProjectionCollection)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			if (id_ctor_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_common_Func1_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_common_Func1_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/common/Func1;)V");

			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_common_Func1_, __args),
					JniHandleOwnership.TransferLocalRef);

			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_common_Func1_, __args);
		}

		static IntPtr id_getSourceCollection;
		static IntPtr id_setSourceCollection_Lcom_scichart_core_observable_ObservableCollection_;
		public unsafe global::SciChart.Core.Observable.ObservableCollection SourceCollection {
			[global::Android.Runtime.Register ("getSourceCollection", "()Lcom/scichart/core/observable/ObservableCollection;", "")]
			get {
				if (id_getSourceCollection == IntPtr.Zero)
					id_getSourceCollection = JNIEnv.GetMethodID (class_ref, "getSourceCollection", "()Lcom/scichart/core/observable/ObservableCollection;");
				// Wraps the returned Java collection as a managed ObservableCollection, taking
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (JNIEnv.CallObjectMethod  (Handle, id_getSourceCollection), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSourceCollection", "(Lcom/scichart/core/observable/ObservableCollection;)V", "")]
			set {
				if (id_setSourceCollection_Lcom_scichart_core_observable_ObservableCollection_ == IntPtr.Zero)
					id_setSourceCollection_Lcom_scichart_core_observable_ObservableCollection_ = JNIEnv.GetMethodID (class_ref, "setSourceCollection", "(Lcom/scichart/core/observable/ObservableCollection;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Passes the new source straight to the Java setter, which decides what happens to
				// the previous one.
				JNIEnv.CallVoidMethod (Handle, id_setSourceCollection_Lcom_scichart_core_observable_ObservableCollection_, __args);
			}
		}

		static IntPtr id_add_ILjava_lang_Object_;
		[global::Android.Runtime.Register ("add", "(ILjava/lang/Object;)V", "")]
		public override unsafe void Add (int location, global::Java.Lang.Object @object)
		{
			if (id_add_ILjava_lang_Object_ == IntPtr.Zero)
				id_add_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "add", "(ILjava/lang/Object;)V");
			// ToLocalJniHandle creates a local reference for the argument. The finally block
			// deletes it even when the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (location);
				__args [1] = new JValue (native_object);
				JNIEnv.CallVoidMethod  (Handle, id_add_ILjava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_object);
			}
		}

		static IntPtr id_add_Ljava_lang_Object_;
		[global::Android.Runtime.Register ("add", "(Ljava/lang/Object;)Z", "")]
		public override unsafe bool Add (global::Java.Lang.Object @object)
		{
			if (id_add_Ljava_lang_Object_ == IntPtr.Zero)
				id_add_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/Object;)Z");
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_object);
				// Returns the boolean result of the Java add unchanged.
				return JNIEnv.CallBooleanMethod  (Handle, id_add_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_object);
			}
		}

		static IntPtr id_addAll_ILjava_util_Collection_;
		[global::Android.Runtime.Register ("addAll", "(ILjava/util/Collection;)Z", "")]
		public override unsafe bool AddAll (int location, global::System.Collections.ICollection collection)
		{
			if (id_addAll_ILjava_util_Collection_ == IntPtr.Zero)
				id_addAll_ILjava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "addAll", "(ILjava/util/Collection;)Z");
			// JavaCollection.ToLocalJniHandle turns the managed ICollection into a Java Collection
			// reference, so addAll accepts ordinary .NET collections.
			IntPtr native_collection = JavaCollection.ToLocalJniHandle (collection);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (location);
				// This overload passes location before the collection, as the
				// (ILjava/util/Collection;)Z signature requires.
				__args [1] = new JValue (native_collection);
				return JNIEnv.CallBooleanMethod  (Handle, id_addAll_ILjava_util_Collection_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_collection);
			}
		}

		static IntPtr id_addAll_Ljava_util_Collection_;
		[global::Android.Runtime.Register ("addAll", "(Ljava/util/Collection;)Z", "")]
		public override unsafe bool AddAll (global::System.Collections.ICollection collection)
		{
			if (id_addAll_Ljava_util_Collection_ == IntPtr.Zero)
				id_addAll_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "addAll", "(Ljava/util/Collection;)Z");
			// Same conversion as the indexed overload; the new elements' position is decided by
			// the Java method.
			IntPtr native_collection = JavaCollection.ToLocalJniHandle (collection);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_collection);
				return JNIEnv.CallBooleanMethod  (Handle, id_addAll_Ljava_util_Collection_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_collection);
			}
		}

		static IntPtr id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		[global::Android.Runtime.Register ("onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
		public unsafe void OnCollectionChanged (global::SciChart.Core.Observable.ObservableCollection collection, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			// Forwards a change notification to the Java implementation. collection and args go
			// straight into JValues, with no separate local handles, so this method has nothing to
			// free.
			if (id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (collection);
			__args [1] = new JValue (args);
			JNIEnv.CallVoidMethod  (Handle, id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
		}

		static IntPtr id_set_ILjava_lang_Object_;
		[global::Android.Runtime.Register ("set", "(ILjava/lang/Object;)Ljava/lang/Object;", "")]
		public override unsafe global::Java.Lang.Object Set (int location, global::Java.Lang.Object @object)
		{
			if (id_set_ILjava_lang_Object_ == IntPtr.Zero)
				id_set_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "set", "(ILjava/lang/Object;)Ljava/lang/Object;");
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (location);
				__args [1] = new JValue (native_object);
				// Wraps the object returned by Java and owns its local reference; the argument's
				// own local reference is freed in the finally block.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_set_ILjava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_object);
			}
		}
	}
}
