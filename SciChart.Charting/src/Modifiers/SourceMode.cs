/*
 * Presents a Java enum to managed code as a sealed class whose instances wrap the Java constants.
 * Each of the four static properties caches only its JNI field ID and reads the Java static field
 * again on every access, then returns the managed wrapper for that object. ValueOf and Values
 * forward to the enum's static valueOf and values methods. There is no public constructor;
 * instances come only from these members or from the runtime's internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Modifiers
{
	[Register ("com/scichart/charting/modifiers/SourceMode", DoNotGenerateAcw=true)]
	public sealed class SourceMode : global::Java.Lang.Enum {
		/// <summary>
		/// Field ID for AllSeries, zero until the first read and then reused; the other three
		/// constants use the same pattern.
		/// </summary>
		static IntPtr AllSeries_jfieldId;

		[Register ("AllSeries")]
		public static SourceMode AllSeries {
			get {
				if (AllSeries_jfieldId == IntPtr.Zero)
					AllSeries_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AllSeries", "Lcom/scichart/charting/modifiers/SourceMode;");
				// Only the field ID is cached. The Java field is read each time, and
				// TransferLocalRef hands its local reference to the wrapper.
				return global::Java.Lang.Object.GetObject<SourceMode> (JNIEnv.GetStaticObjectField (class_ref, AllSeries_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr AllVisibleSeries_jfieldId;

		[Register ("AllVisibleSeries")]
		public static SourceMode AllVisibleSeries {
			get {
				if (AllVisibleSeries_jfieldId == IntPtr.Zero)
					AllVisibleSeries_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AllVisibleSeries", "Lcom/scichart/charting/modifiers/SourceMode;");
				return global::Java.Lang.Object.GetObject<SourceMode> (JNIEnv.GetStaticObjectField (class_ref, AllVisibleSeries_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr SelectedSeries_jfieldId;

		[Register ("SelectedSeries")]
		public static SourceMode SelectedSeries {
			get {
				if (SelectedSeries_jfieldId == IntPtr.Zero)
					SelectedSeries_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SelectedSeries", "Lcom/scichart/charting/modifiers/SourceMode;");
				return global::Java.Lang.Object.GetObject<SourceMode> (JNIEnv.GetStaticObjectField (class_ref, SelectedSeries_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UnselectedSeries_jfieldId;

		[Register ("UnselectedSeries")]
		public static SourceMode UnselectedSeries {
			get {
				if (UnselectedSeries_jfieldId == IntPtr.Zero)
					UnselectedSeries_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UnselectedSeries", "Lcom/scichart/charting/modifiers/SourceMode;");
				return global::Java.Lang.Object.GetObject<SourceMode> (JNIEnv.GetStaticObjectField (class_ref, UnselectedSeries_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class reference resolved on first use; every field and method lookup in this class
		/// goes through it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/SourceMode", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SourceMode); }
		}

		/// <summary>
		/// Called by the runtime when a Java SourceMode reference must become a managed object.
		/// </summary>
		internal SourceMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/modifiers/SourceMode;", "")]
		public static unsafe SourceMode ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/modifiers/SourceMode;");
			// The name is copied into a new Java string whose local reference must be freed. The
			// finally block deletes it even when valueOf throws. A Java enum's valueOf throws for
			// a name that matches no constant, and that reaches the caller as an exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				SourceMode __ret = global::Java.Lang.Object.GetObject<SourceMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/scichart/charting/modifiers/SourceMode;", "")]
		public static unsafe SourceMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/modifiers/SourceMode;");
			// GetArray converts the returned Java array into a SourceMode[] and wraps each
			// element. Java's enum values method returns a fresh array in declaration order on
			// each call, so changing the result does not affect later calls.
			return (SourceMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (SourceMode));
		}
	}
}
