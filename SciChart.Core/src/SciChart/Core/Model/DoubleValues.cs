/*
 * Wraps a Java double-list object so that managed code can drive it through JNI. Each member looks
 * up its Java method ID on first use and caches it in a static field. It then packs the arguments
 * into a stack-allocated JValue buffer and invokes the method on Handle. The class_ref lookup
 * feeds every one of these ID lookups and also the ThresholdClass override. Arrays cross the
 * boundary in four steps: create a Java array, call the method, copy the Java array back into the
 * caller's array, and free the local reference. A constructor must set Handle before any other
 * member runs, because every call targets it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Model
{
	[global::Android.Runtime.Register ("com/scichart/core/model/DoubleValues", DoNotGenerateAcw=true)]
	public sealed class DoubleValues : global::Java.Lang.Object, global::SciChart.Core.Model.IValues<double>, global::SciChart.Core.Framework.ICleanable {
		/// <summary>
		/// Cached reference to the Java class. JNIEnv.FindClass fills it on the first read of
		/// class_ref, and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/model/DoubleValues", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object runtime which Java class this wrapper is bound to;
		/// ThresholdType below gives the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DoubleValues); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		internal DoubleValues (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public DoubleValues () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			const string __id = "()V";
			if (GetType () != typeof (DoubleValues)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id);
				return;
			}

			// The constructor ID is looked up once and then reused. StartCreateInstance allocates
			// the Java object and this wrapper takes ownership of its local reference;
			// FinishCreateInstance then runs the Java constructor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor_arrayD;
		[Register (".ctor", "([D)V", "")]
		public unsafe DoubleValues (double[] items) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies items into a new Java double array, which becomes the single constructor
			// argument.
			IntPtr native_items = JNIEnv.NewArray (items);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_items);

				if (GetType () != typeof (DoubleValues)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "([D)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "([D)V", __args);
					return;
				}

				if (id_ctor_arrayD == IntPtr.Zero)
					id_ctor_arrayD = JNIEnv.GetMethodID (class_ref, "<init>", "([D)V");

				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayD, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayD, __args);
			} finally {
				// After construction, any values the Java side wrote are copied back into items
				// and the temporary array's local reference is released; a null items array skips
				// both steps.
				if (items != null) {
					JNIEnv.CopyArray (native_items, items);
					JNIEnv.DeleteLocalRef (native_items);
				}
			}
		}

		static IntPtr id_ctor_I;
		[Register (".ctor", "(I)V", "")]
		public unsafe DoubleValues (int capacity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(I)V";
			JValue* __args = stackalloc JValue [1];
			// capacity is passed to Java unchecked, so a negative value is left to the Java
			// constructor to handle.
			__args [0] = new JValue (capacity);
			if (GetType () != typeof (DoubleValues)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");

			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
					JniHandleOwnership.TransferLocalRef);

			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		static IntPtr id_getValuesType;
		public Java.Lang.Class ValuesType {
			[Register ("getValuesType", "()Ljava/lang/Class;", "")]
			get {
				if (id_getValuesType == IntPtr.Zero)
					id_getValuesType = JNIEnv.GetMethodID (class_ref, "getValuesType", "()Ljava/lang/Class;");
				// Wraps the returned Java Class reference and takes over its local reference.
				return global::Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_getValuesType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_add_D;
		[Register ("add", "(D)V", "")]
		public unsafe void Add (double value)
		{
			if (id_add_D == IntPtr.Zero)
				id_add_D = JNIEnv.GetMethodID (class_ref, "add", "(D)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// Appends a single value through the Java add(double) overload; each Add overload
			// keeps its own cached ID because the JNI signatures differ.
			JNIEnv.CallVoidMethod (Handle, id_add_D, __args);
		}

		static IntPtr id_add_arrayD;
		[Register ("add", "([D)V", "")]
		public unsafe void Add (double[] values)
		{
			if (id_add_arrayD == IntPtr.Zero)
				id_add_arrayD = JNIEnv.GetMethodID (class_ref, "add", "([D)V");

			// Uses the same round trip as the array constructor: copy in, call, copy back, then
			// delete the local reference.
			IntPtr native_values = JNIEnv.NewArray (values);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_values);
				JNIEnv.CallVoidMethod (Handle, id_add_arrayD, __args);
			} finally {
				if (values != null) {
					JNIEnv.CopyArray (native_values, values);
					JNIEnv.DeleteLocalRef (native_values);
				}
			}
		}

		static IntPtr id_add_arrayDII;
		[Register ("add", "([DII)V", "")]
		public unsafe void Add (double[] values, int startIndex, int count)
		{
			if (id_add_arrayDII == IntPtr.Zero)
				id_add_arrayDII = JNIEnv.GetMethodID (class_ref, "add", "([DII)V");
			// The whole values array is copied to Java, not only the part named by startIndex and
			// count; both integers reach Java unchanged.
			IntPtr native_values = JNIEnv.NewArray (values);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_values);
				__args [1] = new JValue (startIndex);
				__args [2] = new JValue (count);
				JNIEnv.CallVoidMethod (Handle, id_add_arrayDII, __args);
			} finally {
				if (values != null) {
					JNIEnv.CopyArray (native_values, values);
					JNIEnv.DeleteLocalRef (native_values);
				}
			}
		}

		static IntPtr id_add_ID;
		[Register ("add", "(ID)V", "")]
		public unsafe void Add (int location, double value)
		{
			if (id_add_ID == IntPtr.Zero)
				id_add_ID = JNIEnv.GetMethodID (class_ref, "add", "(ID)V");
			JValue* __args = stackalloc JValue [2];
			// location must come first and value second to match the (ID)V signature.
			__args [0] = new JValue (location);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_add_ID, __args);
		}

		static IntPtr id_clear;
		[Register ("clear", "()V", "")]
		public void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clear);
		}

		static IntPtr id_disposeItems;
		[Register ("disposeItems", "()V", "")]
		public void DisposeItems ()
		{
			if (id_disposeItems == IntPtr.Zero)
				id_disposeItems = JNIEnv.GetMethodID (class_ref, "disposeItems", "()V");
			JNIEnv.CallVoidMethod (Handle, id_disposeItems);
		}

		static IntPtr id_get_I;
		[Register ("get", "(I)D", "")]
		public unsafe double Get (int index)
		{
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)D");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (index);
			// The double comes straight back from the Java call; checking the bounds of index is
			// left to the Java method.
			return JNIEnv.CallDoubleMethod (Handle, id_get_I, __args);
		}

		static IntPtr id_getItemsArray;
		[Register ("getItemsArray", "()[D", "")]
		public double[] GetItemsArray ()
		{
			if (id_getItemsArray == IntPtr.Zero)
				id_getItemsArray = JNIEnv.GetMethodID (class_ref, "getItemsArray", "()[D");
			// Converts the returned Java array into a managed double[] and releases its local
			// reference through TransferLocalRef; edits to that managed array are not written back
			// to Java.
			return (double[])JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getItemsArray), JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static IntPtr id_remove_I;
		[Register ("remove", "(I)V", "")]
		public unsafe void Remove (int location)
		{
			if (id_remove_I == IntPtr.Zero)
				id_remove_I = JNIEnv.GetMethodID (class_ref, "remove", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (location);
			JNIEnv.CallVoidMethod (Handle, id_remove_I, __args);
		}

		static IntPtr id_set_ID;
		[Register ("set", "(ID)V", "")]
		public unsafe void Set (int location, double value)
		{
			if (id_set_ID == IntPtr.Zero)
				id_set_ID = JNIEnv.GetMethodID (class_ref, "set", "(ID)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (location);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_set_ID, __args);
		}

		static IntPtr id_setSize_I;
		[Register ("setSize", "(I)V", "")]
		public unsafe void SetSize (int size)
		{
			if (id_setSize_I == IntPtr.Zero)
				id_setSize_I = JNIEnv.GetMethodID (class_ref, "setSize", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (size);
			JNIEnv.CallVoidMethod (Handle, id_setSize_I, __args);
		}

		static IntPtr id_size;
		[Register ("size", "()I", "")]
		public int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Size is a method rather than a property, so every read crosses into Java.
			return JNIEnv.CallIntMethod (Handle, id_size);
		}
	}
}
