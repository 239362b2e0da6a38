/*
 * Binds a concrete Java render-pass state that adds a transparency flag and a viewport size to the
 * errors, warnings and dispose it inherits from RenderPassStateCore. The flag is read and written
 * as a Java field through a field ID, while the viewport size goes through Java getter and setter
 * methods; every ID is looked up on first use and cached in a static. Two public constructors
 * create the Java peer, with or without an initial flag, and the internal one wraps an existing
 * Java reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Rendering
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassState']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/rendering/RenderPassState", DoNotGenerateAcw=true)]
	public sealed class RenderPassState : global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore {
		/// <summary>
		/// Each get reads and each set writes the Java boolean field directly (JNI type Z), so no
		/// copy of the value is kept in managed code; getter and setter share one cached field ID.
		/// </summary>
		[Register ("supportsTransparency")]
		public bool SupportsTransparency {
			get {
				if (supportsTransparency_jfieldId == IntPtr.Zero)
					supportsTransparency_jfieldId = JNIEnv.GetFieldID (class_ref, "supportsTransparency", "Z");
				return JNIEnv.GetBooleanField (Handle, supportsTransparency_jfieldId);
			}
			set {
				if (supportsTransparency_jfieldId == IntPtr.Zero)
					supportsTransparency_jfieldId = JNIEnv.GetFieldID (class_ref, "supportsTransparency", "Z");
				JNIEnv.SetField (Handle, supportsTransparency_jfieldId, value);
			}
		}
		static IntPtr supportsTransparency_jfieldId;

		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Declared new to hide RenderPassStateCore's class_ref, so lookups in this class resolve
		/// against RenderPassState, while inherited members keep resolving against the base Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/rendering/RenderPassState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because RenderPassState is its own threshold type, the inherited AddError, AddWarning
		/// and Dispose see GetType() equal to ThresholdType and make ordinary virtual Java calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RenderPassState); }
		}

		/// <summary>
		/// Wraps an existing Java RenderPassState reference; transfer decides who owns it.
		/// </summary>
		internal RenderPassState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassState']/constructor[@name='RenderPassState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RenderPassState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a Java peer is already attached, so the default Java constructor is not
			// run a second time.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (RenderPassState)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassState']/constructor[@name='RenderPassState' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe RenderPassState (bool supportsTransparency) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The flag is packed before the type check, so both creation paths can pass the same
			// argument buffer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (supportsTransparency);
			if (GetType () != typeof (RenderPassState)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Z)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Z)V", __args);
				return;
			}

			// Kept apart from id_ctor because the (Z)V constructor has its own method ID.
			if (id_ctor_Z == IntPtr.Zero)
				id_ctor_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Z)V");
			// The handle is bound before FinishCreateInstance runs the Java constructor with the
			// flag argument.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Z, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Z, __args);
		}

		static IntPtr id_ctor_Z;

		static IntPtr id_getViewportSize;
		static IntPtr id_setViewportSize_Lcom_scichart_core_common_Size_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassState']/method[@name='getViewportSize' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassState']/method[@name='setViewportSize' and count(parameter)=1 and parameter[1][@type='com.scichart.core.common.Size']]"
		public unsafe global::SciChart.Core.Common.Size ViewportSize {
			[Register ("getViewportSize", "()Lcom/scichart/core/common/Size;", "")]
			get {
				if (id_getViewportSize == IntPtr.Zero)
					id_getViewportSize = JNIEnv.GetMethodID (class_ref, "getViewportSize", "()Lcom/scichart/core/common/Size;");
				// Each read asks Java for the current Size and wraps the returned local reference,
				// taking ownership of it.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Common.Size> (JNIEnv.CallObjectMethod  (Handle, id_getViewportSize), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setViewportSize", "(Lcom/scichart/core/common/Size;)V", "")]
			set {
				if (id_setViewportSize_Lcom_scichart_core_common_Size_ == IntPtr.Zero)
					id_setViewportSize_Lcom_scichart_core_common_Size_ = JNIEnv.GetMethodID (class_ref, "setViewportSize", "(Lcom/scichart/core/common/Size;)V");
				// The new Size is passed to Java as an object reference through setViewportSize.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setViewportSize_Lcom_scichart_core_common_Size_, __args);
			}
		}
	}
}
