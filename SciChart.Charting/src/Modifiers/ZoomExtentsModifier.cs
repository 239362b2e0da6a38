/*
 * Wraps the Java ZoomExtentsModifier through JNI: a constructor that creates the Java object,
 * Direction, ExecuteOn and IsAnimated properties that read and write Java state, and an
 * overridable PerformZoom. All state lives in the Java object reached through Handle; the static
 * fields cache only the class reference, method IDs and the callback delegate. Every property
 * accessor calls Java virtually and has no callback, while PerformZoom is registered with
 * GetPerformZoomHandler so Java can route it into a managed override.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace SciChart.Charting.Modifiers
{
	[Register ("com/scichart/charting/modifiers/ZoomExtentsModifier", DoNotGenerateAcw=true)]
	public class ZoomExtentsModifier : SciChart.Charting.Modifiers.GestureModifierBase {

		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first call; `new` keeps this cache separate
		/// from the base class's cache.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/scichart/charting/modifiers/ZoomExtentsModifier", ref java_class_handle); }
		}

		/// <summary>
		/// Register maps this constant to the Java field DEFAULT_ANIMATION_DURATION; the value 500
		/// is compiled into callers rather than read from Java.
		/// </summary>
		[Register ("DEFAULT_ANIMATION_DURATION")]
		new public const long DefaultAnimationDuration = 500L;

		static Delegate? cb_performZoom;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler, by the name in PerformZoom's Register attribute, to get
		/// the native entry point for Java's performZoom.
		/// </summary>
		static Delegate GetPerformZoomHandler ()
		{
			if (cb_performZoom == null)
				cb_performZoom = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PerformZoom);
			return cb_performZoom;
		}

		static void n_PerformZoom (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; the call then
			// dispatches virtually, so a managed override runs.
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Modifiers.ZoomExtentsModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PerformZoom ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java class used for non-virtual calls from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ZoomExtentsModifier); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with transfer deciding who owns the reference.
		/// </summary>
		protected ZoomExtentsModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomExtentsModifier']/constructor[@name='ZoomExtentsModifier' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZoomExtentsModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer is already bound, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java peer type, so it is created
				// by type and "()V" instead of through this class's cached constructor ID.
				if (GetType () != typeof (ZoomExtentsModifier)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up only once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor after SetHandle has bound the object to this wrapper.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Getter and setter IDs are cached separately because they are distinct Java methods.
		/// </summary>
		static IntPtr id_getDirection;
		static IntPtr id_setDirection_Lcom_scichart_charting_Direction2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomExtentsModifier']/method[@name='getDirection' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.Direction2D Direction {
			[Register ("getDirection", "()Lcom/scichart/charting/Direction2D;", "")]
			get {
				if (id_getDirection == IntPtr.Zero)
					id_getDirection = JNIEnv.GetMethodID (class_ref, "getDirection", "()Lcom/scichart/charting/Direction2D;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets GetObject take
				// it over and release it, and `!` assumes Java never returns null.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Direction2D> (JNIEnv.CallObjectMethod (Handle, id_getDirection), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setDirection", "(Lcom/scichart/charting/Direction2D;)V", "")]
			set {
				if (id_setDirection_Lcom_scichart_charting_Direction2D_ == IntPtr.Zero)
					id_setDirection_Lcom_scichart_charting_Direction2D_ = JNIEnv.GetMethodID (class_ref, "setDirection", "(Lcom/scichart/charting/Direction2D;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Setters call virtually in every case; no handler is registered for them, so Java
				// cannot route these calls into a managed subclass.
				JNIEnv.CallVoidMethod  (Handle, id_setDirection_Lcom_scichart_charting_Direction2D_, __args);
			}
		}

		static IntPtr id_getExecuteOn;
		static IntPtr id_setExecuteOn_Lcom_scichart_charting_modifiers_ExecuteOn_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomExtentsModifier']/method[@name='getExecuteOn' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.Modifiers.ExecuteOn ExecuteOn {
			[Register ("getExecuteOn", "()Lcom/scichart/charting/modifiers/ExecuteOn;", "")]
			get {
				if (id_getExecuteOn == IntPtr.Zero)
					id_getExecuteOn = JNIEnv.GetMethodID (class_ref, "getExecuteOn", "()Lcom/scichart/charting/modifiers/ExecuteOn;");
				// Same ownership rule as Direction: the returned local reference is handed to
				// GetObject.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ExecuteOn> (JNIEnv.CallObjectMethod (Handle, id_getExecuteOn), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setExecuteOn", "(Lcom/scichart/charting/modifiers/ExecuteOn;)V", "")]
			set {
				if (id_setExecuteOn_Lcom_scichart_charting_modifiers_ExecuteOn_ == IntPtr.Zero)
					id_setExecuteOn_Lcom_scichart_charting_modifiers_ExecuteOn_ = JNIEnv.GetMethodID (class_ref, "setExecuteOn", "(Lcom/scichart/charting/modifiers/ExecuteOn;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setExecuteOn_Lcom_scichart_charting_modifiers_ExecuteOn_, __args);
			}
		}

		static IntPtr id_getIsAnimated;
		static IntPtr id_setIsAnimated_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomExtentsModifier']/method[@name='getIsAnimated' and count(parameter)=0]"
		public unsafe bool IsAnimated {
			[Register ("getIsAnimated", "()Z", "")]
			get {
				if (id_getIsAnimated == IntPtr.Zero)
					id_getIsAnimated = JNIEnv.GetMethodID (class_ref, "getIsAnimated", "()Z");
				// A Java boolean maps straight to bool, so there is no object wrapper or reference
				// to release.
				return JNIEnv.CallBooleanMethod (Handle, id_getIsAnimated);
			}
			[Register ("setIsAnimated", "(Z)V", "")]
			set {
				if (id_setIsAnimated_Z == IntPtr.Zero)
					id_setIsAnimated_Z = JNIEnv.GetMethodID (class_ref, "setIsAnimated", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is packed as a Java boolean to match the "(Z)V" signature.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setIsAnimated_Z, __args);
			}
		}

		static IntPtr id_performZoom;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomExtentsModifier']/method[@name='performZoom' and count(parameter)=0]"
		[Register ("performZoom", "()V", "GetPerformZoomHandler")]
		protected unsafe virtual void PerformZoom ()
		{
			if (id_performZoom == IntPtr.Zero)
				id_performZoom = JNIEnv.GetMethodID (class_ref, "performZoom", "()V");
			// For the exact type a virtual call is correct; for a subclass the non-virtual call
			// against ThresholdClass reaches this class's Java performZoom, so a managed override
			// that calls base does not loop back into itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_performZoom);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performZoom", "()V"));
		}
	}
}
