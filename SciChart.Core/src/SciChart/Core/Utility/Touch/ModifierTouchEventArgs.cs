/*
 * Managed view of a Java touch-event argument object. Its public fields (the MotionEvent, the
 * handled flag, the in-bounds flag, the master flag and the source receiver) are read and written
 * straight through JNI field access, not copied into managed storage. Field IDs and the Java class
 * handle are cached in static fields on first use. Because of this, every property access hits the
 * live Java object and sees changes made on the Java side. The no-argument constructor creates the
 * Java instance. Clear calls Java's clear either virtually or non-virtually, depending on whether
 * the instance is a managed subclass.
 */
using System;
using Android.Runtime;

namespace SciChart.Core.Utility.Touch
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']"
	[global::Android.Runtime.Register ("com/scichart/core/utility/touch/ModifierTouchEventArgs", DoNotGenerateAcw=true)]
	public class ModifierTouchEventArgs : global::Java.Lang.Object, global::SciChart.Core.Framework.ICleanable {
		/// <summary>
		/// Field ID shared by all instances, resolved from class_ref on the first get or set of E.
		/// </summary>
		static IntPtr e_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/field[@name='e']"
		[global::Android.Runtime.Register ("e")]
		public global::Android.Views.MotionEvent E {
			get {
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Landroid/view/MotionEvent;");

				// GetObjectField yields a local reference. TransferLocalRef hands it to the
				// wrapper lookup, which takes it over.
				return global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (JNIEnv.GetObjectField (((global::Java.Lang.Object) this).Handle, e_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Landroid/view/MotionEvent;");

				// Creates a temporary local reference to the value for SetField. The finally block
				// deletes it even if SetField throws, so repeated sets cannot exhaust the local
				// reference table. The Java field keeps its own reference to the object.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, e_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr isHandled_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/field[@name='isHandled']"
		[global::Android.Runtime.Register ("isHandled")]
		public bool IsHandled {
			get {
				if (isHandled_jfieldId == IntPtr.Zero)
					isHandled_jfieldId = JNIEnv.GetFieldID (class_ref, "isHandled", "Z");
				// Reads the Java boolean field directly, so a value the Java side has just changed
				// is seen at once.
				return JNIEnv.GetBooleanField (((global::Java.Lang.Object) this).Handle, isHandled_jfieldId);
			}
			set {
				if (isHandled_jfieldId == IntPtr.Zero)
					isHandled_jfieldId = JNIEnv.GetFieldID (class_ref, "isHandled", "Z");
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, isHandled_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for isInSourceBounds, resolved lazily like the other field IDs.
		/// </summary>
		static IntPtr isInSourceBounds_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/field[@name='isInSourceBounds']"
		[global::Android.Runtime.Register ("isInSourceBounds")]
		public bool IsInSourceBounds {
			get {
				if (isInSourceBounds_jfieldId == IntPtr.Zero)
					isInSourceBounds_jfieldId = JNIEnv.GetFieldID (class_ref, "isInSourceBounds", "Z");
				return JNIEnv.GetBooleanField (((global::Java.Lang.Object) this).Handle, isInSourceBounds_jfieldId);
			}
			set {
				if (isInSourceBounds_jfieldId == IntPtr.Zero)
					isInSourceBounds_jfieldId = JNIEnv.GetFieldID (class_ref, "isInSourceBounds", "Z");
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, isInSourceBounds_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for isMaster. Both the getter and the setter fill it.
		/// </summary>
		static IntPtr isMaster_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/field[@name='isMaster']"
		[global::Android.Runtime.Register ("isMaster")]
		public bool IsMaster {
			get {
				if (isMaster_jfieldId == IntPtr.Zero)
					isMaster_jfieldId = JNIEnv.GetFieldID (class_ref, "isMaster", "Z");
				return JNIEnv.GetBooleanField (((global::Java.Lang.Object) this).Handle, isMaster_jfieldId);
			}
			set {
				if (isMaster_jfieldId == IntPtr.Zero)
					isMaster_jfieldId = JNIEnv.GetFieldID (class_ref, "isMaster", "Z");
				JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, isMaster_jfieldId, value);
			}
		}

		static IntPtr source_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/field[@name='source']"
		[global::Android.Runtime.Register ("source")]
		public global::SciChart.Core.Utility.Touch.IReceiveMotionEvents Source {
			get {
				if (source_jfieldId == IntPtr.Zero)
					source_jfieldId = JNIEnv.GetFieldID (class_ref, "source", "Lcom/scichart/core/utility/touch/IReceiveMotionEvents;");

				// The stored receiver comes back as an interface-typed managed peer of the Java
				// object in the source field.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IReceiveMotionEvents> (JNIEnv.GetObjectField (((global::Java.Lang.Object) this).Handle, source_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (source_jfieldId == IntPtr.Zero)
					source_jfieldId = JNIEnv.GetFieldID (class_ref, "source", "Lcom/scichart/core/utility/touch/IReceiveMotionEvents;");

				// Same local-reference handling as the E setter: the temporary reference is freed
				// in finally whatever SetField does.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, source_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// FindClass with ref java_class_handle stores the class handle on the first lookup and
		/// returns the stored handle afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/utility/touch/ModifierTouchEventArgs", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ModifierTouchEventArgs); }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one. The transfer argument decides
		/// reference ownership.
		/// </summary>
		protected ModifierTouchEventArgs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/constructor[@name='ModifierTouchEventArgs' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ModifierTouchEventArgs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a handle, the Java object exists and must
			// not be created again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java counterpart class, so the instance is
				// created from the runtime type with signature ()V instead of this class's
				// constructor ID.
				if (GetType () != typeof (ModifierTouchEventArgs)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the constructor call are split, so the handle is attached to this
				// peer before FinishCreateInstance runs the Java constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate Java uses to call the managed Clear, building it on the first
		/// request only.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Forwards a Java call of clear to the managed Clear, so a managed override runs when Java
		/// clears the object.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ModifierTouchEventArgs']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");

			// For a managed subclass, a virtual call would reach the Java counterpart and loop
			// back into the override. So in that case the threshold class's clear is called
			// non-virtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

		/// <summary>
		/// Backing store for the class_ref cache. It stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
	}
}
