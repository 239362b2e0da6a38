/*
 * Exposes a Java zoom modifier to .NET by holding a JNI handle to a Java object and forwarding
 * each property read and write to the matching Java getter or setter. The property accessors look
 * up their Java method ID once, keep it in a static field, and then call through JNIEnv on this
 * instance's Handle. All modifier state therefore lives on the Java object, and the only .NET-side
 * state is the cached class handle and method IDs. An instance either wraps an existing Java
 * reference or creates a new Java object in the parameterless constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Modifiers
{
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/RubberBandXyZoomModifier", DoNotGenerateAcw=true)]
	public class RubberBandXyZoomModifier : global::SciChart.Charting.Modifiers.TouchModifierBase {
		/// <summary>
		/// Java class reference for this type, zero until class_ref first resolves it through
		/// JNIEnv.FindClass; `new` hides the base class's field so each bound class keeps its own
		/// handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this class goes through this property, so the Java class is
		/// found once and reused on each later call.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/RubberBandXyZoomModifier", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the base wrapper the Java class and .NET type
		/// that this class binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RubberBandXyZoomModifier); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected RubberBandXyZoomModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, used only when the object being built is
		/// exactly this type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/constructor[@name='RubberBandXyZoomModifier' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RubberBandXyZoomModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so creating
			// another one here would give it a second peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass, the Java object is created from the subclass's own Java
				// type and signature rather than this class's cached constructor ID, so the
				// subclass's Java-side overrides exist on the new object.
				if (GetType () != typeof (RubberBandXyZoomModifier)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocates the Java object, SetHandle stores the
					// reference, and only then does FinishCreateInstance run the Java constructor.
					// Keeping this order means Handle is already set while that constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Resolved on first construction and kept in the static field for every later one.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// JNI method IDs for the getter and setter; both stay zero until the first read or write.
		/// </summary>
		static IntPtr id_getIsAnimated;
		static IntPtr id_setIsAnimated_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='getIsAnimated' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='setIsAnimated' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool IsAnimated {
			// The Register attributes map the accessors to the Java method names and JNI
			// signatures, where Z is a Java boolean and V means no return value.
			[Register ("getIsAnimated", "()Z", "")]
			get {
				// Same lazy lookup as the constructor: the first read resolves the ID from
				// class_ref, and later reads reuse it.
				if (id_getIsAnimated == IntPtr.Zero)
					id_getIsAnimated = JNIEnv.GetMethodID (class_ref, "getIsAnimated", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_getIsAnimated);
				} finally {
				}
			}
			[Register ("setIsAnimated", "(Z)V", "")]
			set {
				if (id_setIsAnimated_Z == IntPtr.Zero)
					id_setIsAnimated_Z = JNIEnv.GetMethodID (class_ref, "setIsAnimated", "(Z)V");
				// The one argument is placed in a one-element JValue array on the stack, which
				// CallVoidMethod hands to Java as the argument list.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod (Handle, id_setIsAnimated_Z, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getIsXAxisOnly;
		static IntPtr id_setIsXAxisOnly_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='getIsXAxisOnly' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='setIsXAxisOnly' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool IsXAxisOnly {
			[Register ("getIsXAxisOnly", "()Z", "")]
			get {
				if (id_getIsXAxisOnly == IntPtr.Zero)
					id_getIsXAxisOnly = JNIEnv.GetMethodID (class_ref, "getIsXAxisOnly", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_getIsXAxisOnly);
				} finally {
				}
			}
			// The boolean goes to Java unchanged, so any rule about which axes take part in the
			// zoom is applied by the Java setter, not here.
			[Register ("setIsXAxisOnly", "(Z)V", "")]
			set {
				if (id_setIsXAxisOnly_Z == IntPtr.Zero)
					id_setIsXAxisOnly_Z = JNIEnv.GetMethodID (class_ref, "setIsXAxisOnly", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod (Handle, id_setIsXAxisOnly_Z, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getMinDragSensitivity;
		static IntPtr id_setMinDragSensitivity_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='getMinDragSensitivity' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='setMinDragSensitivity' and count(parameter)=1 and parameter[1][@type='double']]"
		public unsafe double MinDragSensitivity {
			// D is a Java double; the value is read and written as a raw double with no range
			// check on this side, so any limit comes from the Java setter.
			[Register ("getMinDragSensitivity", "()D", "")]
			get {
				if (id_getMinDragSensitivity == IntPtr.Zero)
					id_getMinDragSensitivity = JNIEnv.GetMethodID (class_ref, "getMinDragSensitivity", "()D");
				try {
					return JNIEnv.CallDoubleMethod  (Handle, id_getMinDragSensitivity);
				} finally {
				}
			}
			[Register ("setMinDragSensitivity", "(D)V", "")]
			set {
				if (id_setMinDragSensitivity_D == IntPtr.Zero)
					id_setMinDragSensitivity_D = JNIEnv.GetMethodID (class_ref, "setMinDragSensitivity", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod (Handle, id_setMinDragSensitivity_D, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getRubberBandFillStyle;
		static IntPtr id_setRubberBandFillStyle_Lcom_scichart_drawing_common_BrushStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='getRubberBandFillStyle' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='setRubberBandFillStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.drawing.common.BrushStyle']]"
		public unsafe SciChart.Drawing.Common.BrushStyle RubberBandFillStyle {
			[Register ("getRubberBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getRubberBandFillStyle == IntPtr.Zero)
					id_getRubberBandFillStyle = JNIEnv.GetMethodID (class_ref, "getRubberBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				try {
					// CallObjectMethod returns a local reference, and GetObject with
					// TransferLocalRef takes it over and yields the BrushStyle wrapper, or null
					// when Java returns null.
					return global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod  (Handle, id_getRubberBandFillStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRubberBandFillStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V", "")]
			set {
				if (id_setRubberBandFillStyle_Lcom_scichart_drawing_common_BrushStyle_ == IntPtr.Zero)
					id_setRubberBandFillStyle_Lcom_scichart_drawing_common_BrushStyle_ = JNIEnv.GetMethodID (class_ref, "setRubberBandFillStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V");
				JValue* __args = stackalloc JValue [1];
				// new JValue(value) passes the Java handle of the BrushStyle wrapper as an object
				// argument.
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod (Handle, id_setRubberBandFillStyle_Lcom_scichart_drawing_common_BrushStyle_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getRubberBandStrokeStyle;
		static IntPtr id_setRubberBandStrokeStyle_Lcom_scichart_drawing_common_PenStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='getRubberBandStrokeStyle' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='setRubberBandStrokeStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.drawing.common.PenStyle']]"
		public unsafe SciChart.Drawing.Common.PenStyle RubberBandStrokeStyle {
			[Register ("getRubberBandStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getRubberBandStrokeStyle == IntPtr.Zero)
					id_getRubberBandStrokeStyle = JNIEnv.GetMethodID (class_ref, "getRubberBandStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				try {
					// Same conversion as the fill style getter, producing a PenStyle wrapper from
					// the returned local reference.
					return global::Java.Lang.Object.GetObject<SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod  (Handle, id_getRubberBandStrokeStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRubberBandStrokeStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
			set {
				if (id_setRubberBandStrokeStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
					id_setRubberBandStrokeStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setRubberBandStrokeStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod (Handle, id_setRubberBandStrokeStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getZoomExtentsY;
		static IntPtr id_setZoomExtentsY_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='getZoomExtentsY' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='RubberBandXyZoomModifier']/method[@name='setZoomExtentsY' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool ZoomExtentsY {
			[Register ("getZoomExtentsY", "()Z", "")]
			get {
				if (id_getZoomExtentsY == IntPtr.Zero)
					id_getZoomExtentsY = JNIEnv.GetMethodID (class_ref, "getZoomExtentsY", "()Z");
				try {
					// Read from the Java object on every access, so a value changed from Java
					// shows up here without any sync step.
					return JNIEnv.CallBooleanMethod  (Handle, id_getZoomExtentsY);
				} finally {
				}
			}
			[Register ("setZoomExtentsY", "(Z)V", "")]
			set {
				if (id_setZoomExtentsY_Z == IntPtr.Zero)
					id_setZoomExtentsY_Z = JNIEnv.GetMethodID (class_ref, "setZoomExtentsY", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod (Handle, id_setZoomExtentsY_Z, __args);
				} finally {
				}
			}
		}

	}
}
