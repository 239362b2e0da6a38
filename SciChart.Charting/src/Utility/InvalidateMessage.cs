/*
 * Wraps a Java invalidate message that derives from the logged message base, so managed code can
 * create one around a sender object or wrap an existing Java instance. The constructor builds the
 * Java peer through its single-argument constructor and caches that constructor's ID in a static
 * field. The class reference is resolved lazily and cached in java_class_handle.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace SciChart.Charting.Utility
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='InvalidateMessage']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/InvalidateMessage", DoNotGenerateAcw=true)]
	public sealed class InvalidateMessage : global::SciChart.Core.Utility.Messaging.LoggedMessageBase {
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/utility/InvalidateMessage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InvalidateMessage); }
		}

		/// <summary>
		/// Wraps a Java instance that already exists, without creating a new one.
		/// </summary>
		internal InvalidateMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI ID of the constructor that takes a java.lang.Object; it is fetched on the first
		/// construction and shared by all instances.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_Object_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='InvalidateMessage']/constructor[@name='InvalidateMessage' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe InvalidateMessage (global::Java.Lang.Object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already bound, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			// The sender is the only constructor argument; '(Ljava/lang/Object;)V' means one
			// Object parameter and no result.
			__args [0] = new JValue (sender);
			if (GetType () != typeof (InvalidateMessage)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Object;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Object;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Object_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Object;)V");
			// Allocate, then initialize: the wrapper takes the local reference from
			// StartCreateInstance before FinishCreateInstance runs the Java constructor on it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Object_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Object_, __args);
		}

	}
}
