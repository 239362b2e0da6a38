/*
 * Exposes a Java BezierCurveInterpolator object to C#. Every member forwards over JNI to the Java
 * object behind Handle, so no curve state is kept on the managed side. The properties Start, A, B
 * and End read and write the Java fields start, a, b and end directly.
 * CalculateApproximatedLength, DivideCurveAt and GetY invoke the Java methods of the same names
 * and return whatever those compute. Field and method IDs are looked up against class_ref on first
 * use, then kept in static fields that all instances share.
 */
using Android.Runtime;
using System;
using Java.Interop;


namespace SciChart.Charting.Utility
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/BezierCurveInterpolator", DoNotGenerateAcw=true)]
	public class BezierCurveInterpolator : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/field[@name='a']"
		[Register ("a")]
		public global::Android.Graphics.PointF A {
			get {
				// The field ID is the same for every instance, so it is fetched once using the JNI
				// descriptor of a PointF field and then cached; zero means it has not been looked
				// up yet.
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Landroid/graphics/PointF;");
				// GetObjectField returns a new JNI local reference to whatever object the Java
				// field holds at this moment.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, a_jfieldId);
				// TransferLocalRef hands that local reference to the returned wrapper, which takes
				// charge of releasing it, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Landroid/graphics/PointF;");
				// Turns the managed PointF into a fresh local reference that this setter owns and
				// has to release itself.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, a_jfieldId, native_value);
				} finally {
					// Runs even when SetField throws, so the local reference made above is always
					// deleted; the Java field holds its own reference to the object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/field[@name='b']"
		[Register ("b")]
		public global::Android.Graphics.PointF B {
			// Works the same way as A but uses the Java field b; the descriptor string must match
			// the Java field's type exactly, or the lookup fails.
			get {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "Landroid/graphics/PointF;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, b_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "Landroid/graphics/PointF;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, b_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/field[@name='end']"
		[Register ("end")]
		public global::Android.Graphics.PointF End {
			// Same lookup, cache and release steps as A, for the Java field end.
			get {
				if (end_jfieldId == IntPtr.Zero)
					end_jfieldId = JNIEnv.GetFieldID (class_ref, "end", "Landroid/graphics/PointF;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, end_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (end_jfieldId == IntPtr.Zero)
					end_jfieldId = JNIEnv.GetFieldID (class_ref, "end", "Landroid/graphics/PointF;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, end_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/field[@name='start']"
		[Register ("start")]
		public global::Android.Graphics.PointF Start {
			// Same lookup, cache and release steps as A, for the Java field start.
			get {
				if (start_jfieldId == IntPtr.Zero)
					start_jfieldId = JNIEnv.GetFieldID (class_ref, "start", "Landroid/graphics/PointF;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, start_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (start_jfieldId == IntPtr.Zero)
					start_jfieldId = JNIEnv.GetFieldID (class_ref, "start", "Landroid/graphics/PointF;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, start_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it; it is zero until
		/// class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass fill it on the first call and
				// reuse it afterwards, so every field and method lookup in this class goes against
				// one class reference.
				return JNIEnv.FindClass ("com/scichart/charting/utility/BezierCurveInterpolator", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BezierCurveInterpolator); }
		}

		/// <summary>
		/// Cached field IDs for the four Java fields; each property fills its own on first access.
		/// </summary>
		static IntPtr a_jfieldId;

		static IntPtr b_jfieldId;

		static IntPtr end_jfieldId;

		static IntPtr start_jfieldId;
		/// <summary>
		/// Wraps a Java instance that already exists; transfer says whether this wrapper takes over
		/// the passed reference.
		/// </summary>
		protected BezierCurveInterpolator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, cached the first time a plain
		/// BezierCurveInterpolator is constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/constructor[@name='BezierCurveInterpolator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BezierCurveInterpolator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this object is being built around an existing Java
			// instance; in that case no new Java object may be made.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java instance is created from the subclass's own type rather
			// than as a plain BezierCurveInterpolator.
			if (GetType () != typeof (BezierCurveInterpolator)) {
				// The handle is set between StartCreateInstance and FinishCreateInstance, so the
				// managed wrapper is already bound when the Java constructor runs.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// A direct instance uses the cached constructor ID with the same two-step creation.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_calculateApproximatedLength;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/method[@name='calculateApproximatedLength' and count(parameter)=0]"
		[Register ("calculateApproximatedLength", "()F", "")]
		public float CalculateApproximatedLength ()
		{
			// Caches the method ID on first call; "()F" is the JNI signature of a method that
			// takes no arguments and returns a float.
			if (id_calculateApproximatedLength == IntPtr.Zero)
				id_calculateApproximatedLength = JNIEnv.GetMethodID (class_ref, "calculateApproximatedLength", "()F");
			// Virtual JNI call, so the Java object's own implementation produces the length;
			// nothing is computed in C#.
			return JNIEnv.CallFloatMethod  (Handle, id_calculateApproximatedLength);
		}

		static IntPtr id_divideCurveAt_FLandroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/method[@name='divideCurveAt' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='android.graphics.PointF'] and parameter[3][@type='android.graphics.PointF'] and parameter[4][@type='android.graphics.PointF'] and parameter[5][@type='android.graphics.PointF']]"
		[Register ("divideCurveAt", "(FLandroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;)V", "")]
		public unsafe void DivideCurveAt (float t, global::Android.Graphics.PointF subStart, global::Android.Graphics.PointF subA, global::Android.Graphics.PointF subB, global::Android.Graphics.PointF subEnd)
		{
			if (id_divideCurveAt_FLandroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_divideCurveAt_FLandroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "divideCurveAt", "(FLandroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;)V");
			// The arguments go into a stack buffer in exactly the order of the JNI signature: the
			// float t first, then the four points.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (t);
			__args [1] = new JValue (subStart);
			__args [2] = new JValue (subA);
			__args [3] = new JValue (subB);
			__args [4] = new JValue (subEnd);
			// The Java method returns nothing, so anything it produces can reach the caller only
			// through the four passed PointF objects or through this object's state.
			JNIEnv.CallVoidMethod  (Handle, id_divideCurveAt_FLandroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_, __args);
		}

		static IntPtr id_getY_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='BezierCurveInterpolator']/method[@name='getY' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getY", "(F)F", "")]
		public unsafe float GetY (float x)
		{
			// "(F)F" is a method that takes one float and returns one float.
			if (id_getY_F == IntPtr.Zero)
				id_getY_F = JNIEnv.GetMethodID (class_ref, "getY", "(F)F");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (x);
			// x is passed through unchanged, and the returned Y value comes entirely from the Java
			// method.
			return JNIEnv.CallFloatMethod  (Handle, id_getY_F, __args);
		}

	}
}
