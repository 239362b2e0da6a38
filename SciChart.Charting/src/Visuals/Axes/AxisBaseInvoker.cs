/*
 * Lets managed code use a Java-side axis object that has no more specific managed type, by
 * forwarding each abstract member to the Java object through JNI. Each member looks up its Java
 * method ID on first use and caches it in a static field. It then calls that method on Handle, and
 * wraps any object result so the wrapper owns the returned local reference.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes
{
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/AxisBase", DoNotGenerateAcw=true)]
	internal class AxisBaseInvoker : SciChart.Charting.Visuals.Axes.AxisBase {

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class how to treat ownership
		/// of handle.
		/// </summary>
		public AxisBaseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : 
				base (handle, transfer)
		{
		}

		protected override Type ThresholdType => typeof (AxisBaseInvoker);

		/// <summary>
		/// Zero until the first getter call; shared by all instances because a method ID belongs to
		/// the class, not the object.
		/// </summary>
		static IntPtr id_getType;
		protected override unsafe global::Java.Lang.Class Type {
			[Register ("getType", "()Ljava/lang/Class;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/Class;");
				// TransferLocalRef hands the local reference returned by the call to the new
				// wrapper, which then releases it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getVisibleRangeType;
		protected override unsafe global::Java.Lang.Class VisibleRangeType {
			[Register ("getVisibleRangeType", "()Ljava/lang/Class;", "GetGetVisibleRangeTypeHandler")]
			get {
				if (id_getVisibleRangeType == IntPtr.Zero)
					id_getVisibleRangeType = JNIEnv.GetMethodID (class_ref, "getVisibleRangeType", "()Ljava/lang/Class;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRangeType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_fromDouble_D;
		[Register ("fromDouble", "(D)Ljava/lang/Comparable;", "GetFromDouble_DHandler")]
		protected override unsafe global::Java.Lang.IComparable FromDouble (double doubleValue)
		{
			if (id_fromDouble_D == IntPtr.Zero)
				id_fromDouble_D = JNIEnv.GetMethodID (class_ref, "fromDouble", "(D)Ljava/lang/Comparable;");
			// The one-argument array lives on the stack, so each call allocates nothing on the
			// heap.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (doubleValue);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_fromDouble_D, __args), JniHandleOwnership.TransferLocalRef);
		}


		static IntPtr id_toDouble_Ljava_lang_Comparable_;
		[Register ("toDouble", "(Ljava/lang/Comparable;)D", "GetToDouble_Ljava_lang_Comparable_Handler")]
		protected override unsafe double ToDouble (global::Java.Lang.IComparable dataValue)
		{
			if (id_toDouble_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_toDouble_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "toDouble", "(Ljava/lang/Comparable;)D");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);
			// A primitive double comes back directly, so there is no wrapper and no reference to
			// release.
			return JNIEnv.CallDoubleMethod  (Handle, id_toDouble_Ljava_lang_Comparable_, __args);
		}


	}
}
