/*
 * Wraps the Java ZoomPanModifier through JNI. It exposes X and Y clip modes and clip mode targets,
 * a direction, a ZoomExtentsY flag and an overridable Scroll(float, float). Each property forwards
 * straight to a Java getter and setter pair and caches that pair's two method IDs in static fields
 * on first use. Scroll is the only member registered with a callback handler, so Java calls to
 * scroll on a managed subclass arrive in n_Scroll_FF and reach the managed override. Construction
 * reuses an existing Handle, creates the subclass's Java peer, or calls this class's no-argument
 * Java constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace SciChart.Charting.Modifiers
{
	[Register ("com/scichart/charting/modifiers/ZoomPanModifier", DoNotGenerateAcw=true)]
	public class ZoomPanModifier : SciChart.Charting.Modifiers.GestureModifierBase {

		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first access; `new` keeps this cache separate
		/// from the base class's cache.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/scichart/charting/modifiers/ZoomPanModifier", ref java_class_handle); }
		}

		/// <summary>
		/// The Java class that the Scroll call uses non-virtually when the runtime type is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in Scroll to choose virtual or non-virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ZoomPanModifier); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		protected ZoomPanModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/constructor[@name='ZoomPanModifier' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZoomPanModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must be backed by its own Java peer type, so creation goes by
				// GetType() and "()V".
				if (GetType () != typeof (ZoomPanModifier)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Zero means the no-argument constructor ID has not been looked up yet.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after SetHandle, so the wrapper is already bound
				// if Java calls back during construction.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// The X and Y clip mode target properties keep separate ID pairs because they are
		/// different Java methods.
		/// </summary>
		static IntPtr id_getClipModeTargetX;
		static IntPtr id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='getClipModeTargetX' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.ClipModeTarget ClipModeTargetX {
			[Register ("getClipModeTargetX", "()Lcom/scichart/charting/ClipModeTarget;", "")]
			get {
				if (id_getClipModeTargetX == IntPtr.Zero)
					id_getClipModeTargetX = JNIEnv.GetMethodID (class_ref, "getClipModeTargetX", "()Lcom/scichart/charting/ClipModeTarget;");
				// The local reference from CallObjectMethod is handed to GetObject with
				// TransferLocalRef, which takes it over; `!` assumes the result is non-null.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget> (JNIEnv.CallObjectMethod (Handle, id_getClipModeTargetX), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setClipModeTargetX", "(Lcom/scichart/charting/ClipModeTarget;)V", "")]
			set {
				if (id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_ == IntPtr.Zero)
					id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_ = JNIEnv.GetMethodID (class_ref, "setClipModeTargetX", "(Lcom/scichart/charting/ClipModeTarget;)V");
				// One slot for the single setter argument, passed as an object reference to match
				// the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// A virtual call with no managed callback, so setting this from a subclass still
				// runs the Java setter.
				JNIEnv.CallVoidMethod  (Handle, id_setClipModeTargetX_Lcom_scichart_charting_ClipModeTarget_, __args);
			}
		}

		static IntPtr id_getClipModeTargetY;
		static IntPtr id_setClipModeTargetY_Lcom_scichart_charting_ClipModeTarget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='getClipModeTargetY' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.ClipModeTarget ClipModeTargetY {
			[Register ("getClipModeTargetY", "()Lcom/scichart/charting/ClipModeTarget;", "")]
			get {
				if (id_getClipModeTargetY == IntPtr.Zero)
					id_getClipModeTargetY = JNIEnv.GetMethodID (class_ref, "getClipModeTargetY", "()Lcom/scichart/charting/ClipModeTarget;");
				// Same pattern as ClipModeTargetX, reading the Y value.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipModeTarget> (JNIEnv.CallObjectMethod (Handle, id_getClipModeTargetY), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setClipModeTargetY", "(Lcom/scichart/charting/ClipModeTarget;)V", "")]
			set {
				if (id_setClipModeTargetY_Lcom_scichart_charting_ClipModeTarget_ == IntPtr.Zero)
					id_setClipModeTargetY_Lcom_scichart_charting_ClipModeTarget_ = JNIEnv.GetMethodID (class_ref, "setClipModeTargetY", "(Lcom/scichart/charting/ClipModeTarget;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setClipModeTargetY_Lcom_scichart_charting_ClipModeTarget_, __args);
			}
		}

		/// <summary>
		/// ClipModeX and ClipModeY use the ClipMode type, not ClipModeTarget, so their signatures
		/// and IDs differ from the target pair.
		/// </summary>
		static IntPtr id_getClipModeX;
		static IntPtr id_setClipModeX_Lcom_scichart_charting_ClipMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='getClipModeX' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.ClipMode ClipModeX {
			[Register ("getClipModeX", "()Lcom/scichart/charting/ClipMode;", "")]
			get {
				if (id_getClipModeX == IntPtr.Zero)
					id_getClipModeX = JNIEnv.GetMethodID (class_ref, "getClipModeX", "()Lcom/scichart/charting/ClipMode;");
				// Returns a managed wrapper for the Java ClipMode object, taking over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.CallObjectMethod (Handle, id_getClipModeX), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setClipModeX", "(Lcom/scichart/charting/ClipMode;)V", "")]
			set {
				if (id_setClipModeX_Lcom_scichart_charting_ClipMode_ == IntPtr.Zero)
					id_setClipModeX_Lcom_scichart_charting_ClipMode_ = JNIEnv.GetMethodID (class_ref, "setClipModeX", "(Lcom/scichart/charting/ClipMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setClipModeX_Lcom_scichart_charting_ClipMode_, __args);
			}
		}

		static IntPtr id_getClipModeY;
		static IntPtr id_setClipModeY_Lcom_scichart_charting_ClipMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='getClipModeY' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.ClipMode ClipModeY {
			[Register ("getClipModeY", "()Lcom/scichart/charting/ClipMode;", "")]
			get {
				if (id_getClipModeY == IntPtr.Zero)
					id_getClipModeY = JNIEnv.GetMethodID (class_ref, "getClipModeY", "()Lcom/scichart/charting/ClipMode;");
				// Same ownership rule as ClipModeX for the returned reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.CallObjectMethod (Handle, id_getClipModeY), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setClipModeY", "(Lcom/scichart/charting/ClipMode;)V", "")]
			set {
				if (id_setClipModeY_Lcom_scichart_charting_ClipMode_ == IntPtr.Zero)
					id_setClipModeY_Lcom_scichart_charting_ClipMode_ = JNIEnv.GetMethodID (class_ref, "setClipModeY", "(Lcom/scichart/charting/ClipMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setClipModeY_Lcom_scichart_charting_ClipMode_, __args);
			}
		}

		/// <summary>
		/// Separate from ZoomExtentsModifier's Direction IDs: method IDs belong to a Java class, so
		/// each wrapper looks up its own.
		/// </summary>
		static IntPtr id_getDirection;
		static IntPtr id_setDirection_Lcom_scichart_charting_Direction2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='getDirection' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.Direction2D Direction {
			[Register ("getDirection", "()Lcom/scichart/charting/Direction2D;", "")]
			get {
				if (id_getDirection == IntPtr.Zero)
					id_getDirection = JNIEnv.GetMethodID (class_ref, "getDirection", "()Lcom/scichart/charting/Direction2D;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Direction2D> (JNIEnv.CallObjectMethod (Handle, id_getDirection), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setDirection", "(Lcom/scichart/charting/Direction2D;)V", "")]
			set {
				if (id_setDirection_Lcom_scichart_charting_Direction2D_ == IntPtr.Zero)
					id_setDirection_Lcom_scichart_charting_Direction2D_ = JNIEnv.GetMethodID (class_ref, "setDirection", "(Lcom/scichart/charting/Direction2D;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setDirection_Lcom_scichart_charting_Direction2D_, __args);
			}
		}

		/// <summary>
		/// A Java boolean property, so it needs no object conversion.
		/// </summary>
		static IntPtr id_getZoomExtentsY;
		static IntPtr id_setZoomExtentsY_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='getZoomExtentsY' and count(parameter)=0]"
		public unsafe bool ZoomExtentsY {
			[Register ("getZoomExtentsY", "()Z", "")]
			get {
				if (id_getZoomExtentsY == IntPtr.Zero)
					id_getZoomExtentsY = JNIEnv.GetMethodID (class_ref, "getZoomExtentsY", "()Z");
				// The Java boolean comes back directly as a bool, with no reference to release.
				return JNIEnv.CallBooleanMethod (Handle, id_getZoomExtentsY);
			}
			[Register ("setZoomExtentsY", "(Z)V", "")]
			set {
				if (id_setZoomExtentsY_Z == IntPtr.Zero)
					id_setZoomExtentsY_Z = JNIEnv.GetMethodID (class_ref, "setZoomExtentsY", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// Packed as a Java boolean to match the "(Z)V" setter signature.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setZoomExtentsY_Z, __args);
			}
		}

		/// <summary>
		/// Callback delegate for scroll, created once by GetScroll_FFHandler and then reused.
		/// </summary>
		static Delegate? cb_scroll_FF;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this handler up by the name given in Scroll's Register attribute.
		/// </summary>
		static Delegate GetScroll_FFHandler ()
		{
			if (cb_scroll_FF == null)
				cb_scroll_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_Scroll_FF);
			return cb_scroll_FF;
		}

		/// <summary>
		/// The float deltas arrive as plain values; only native__this needs mapping back to its
		/// managed peer.
		/// </summary>
		static void n_Scroll_FF (IntPtr jnienv, IntPtr native__this, float xDelta, float yDelta)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Modifiers.ZoomPanModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a managed override of Scroll receives calls that start in Java.
			__this.Scroll (xDelta, yDelta);
		}
#pragma warning restore 0169

		static IntPtr id_scroll_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ZoomPanModifier']/method[@name='scroll' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("scroll", "(FF)V", "GetScroll_FFHandler")]
		protected unsafe virtual void Scroll (float xDelta, float yDelta)
		{
			if (id_scroll_FF == IntPtr.Zero)
				id_scroll_FF = JNIEnv.GetMethodID (class_ref, "scroll", "(FF)V");
			// Two slots in signature order: for example Scroll(10f, -5f) sets slot 0 to 10 as
			// xDelta and slot 1 to -5 as yDelta, matching "(FF)V".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (xDelta);
			__args [1] = new JValue (yDelta);
			// For the exact type Java dispatches virtually; for a subclass the peer's override
			// would forward back into managed code, so the non-virtual call against ThresholdClass
			// reaches this class's Java scroll and looks up that method ID again on each call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_scroll_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scroll", "(FF)V"), __args);
		}
	}
}
