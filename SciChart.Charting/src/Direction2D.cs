/*
 * Binds the Java enum Direction2D so managed code can use its constants XDirection, XyDirection
 * and YDirection and its static valueOf and values methods. class_ref finds the Java class on
 * first access and keeps the handle. Each property or method looks up its own JNI ID once, caches
 * it in a static field, and uses it on every later call. Objects returned from Java arrive as
 * local references owned by the new wrappers.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting']/class[@name='Direction2D']"
	[global::Android.Runtime.Register ("com/scichart/charting/Direction2D", DoNotGenerateAcw=true)]
	public sealed partial class Direction2D : global::Java.Lang.Enum {

		/// <summary>
		/// Cached field ID for XDirection; IntPtr.Zero stands for not yet resolved, so the first
		/// getter call resolves it from the field name and type signature.
		/// </summary>
		static IntPtr XDirection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='Direction2D']/field[@name='XDirection']"
		[Register ("XDirection")]
		public static global::SciChart.Charting.Direction2D XDirection {
			get  {
				if (XDirection_jfieldId == IntPtr.Zero)
					XDirection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XDirection", "Lcom/scichart/charting/Direction2D;");
				// The getter asks Java for the static field on every read; GetObject wraps the
				// result and takes ownership of its local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Direction2D>(JNIEnv.GetStaticObjectField (class_ref, XDirection_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr XyDirection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='Direction2D']/field[@name='XyDirection']"
		[Register ("XyDirection")]
		public static global::SciChart.Charting.Direction2D XyDirection {
			get  {
				if (XyDirection_jfieldId == IntPtr.Zero)
					XyDirection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XyDirection", "Lcom/scichart/charting/Direction2D;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Direction2D>(JNIEnv.GetStaticObjectField (class_ref, XyDirection_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr YDirection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting']/class[@name='Direction2D']/field[@name='YDirection']"
		[Register ("YDirection")]
		public static global::SciChart.Charting.Direction2D YDirection {
			get  {
				if (YDirection_jfieldId == IntPtr.Zero)
					YDirection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YDirection", "Lcom/scichart/charting/Direction2D;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Direction2D>(JNIEnv.GetStaticObjectField (class_ref, YDirection_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/Direction2D", ref java_class_handle);
			}
		}

		/// <summary>
		/// Returning class_ref here, and typeof(Direction2D) below, lets the base class compare an
		/// object's real type against this one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Direction2D); }
		}

		/// <summary>
		/// Builds a wrapper for a Direction2D handle received from Java; with no public
		/// constructor, instances come from the static properties, ValueOf and Values.
		/// </summary>
		internal Direction2D (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='Direction2D']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/Direction2D;", "")]
		public static new unsafe global::SciChart.Charting.Direction2D ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/Direction2D;");
			// NewString builds a Java string from name for the call; its local reference is
			// released in the finally block whether the call returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// The single argument slot carries the string; the call returns a local reference
				// that GetObject takes over.
				var __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Direction2D> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='Direction2D']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/scichart/charting/Direction2D;", "")]
		public static new unsafe global::SciChart.Charting.Direction2D[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/Direction2D;");
			// GetArray turns the Java array from values() into a Direction2D[], releasing the
			// array's local reference because of TransferLocalRef.
			return (global::SciChart.Charting.Direction2D[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SciChart.Charting.Direction2D));
		}

	}
}
