/*
 * Binds the abstract Java StyleBase class, letting C# code call Java style objects and subclass
 * them. Calls from C# to Java use method IDs looked up lazily against class_ref and cached in
 * static fields. The two abstract hooks run the other way: Java calls a static n_ method, reached
 * through a cached delegate, which calls the managed override. GetPropertyValue and
 * PutPropertyValue send a target object, a property name and a type or value across JNI, and free
 * every local reference they create. A constructor must attach the Java object before any member
 * is used, since each member calls through Handle.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	/// <summary>
	/// A base class for all styles that can be applied to any <see cref="T:Com.Scichart.Charting.Visuals.RenderableSeries.RenderableSeriesBase"/>. 
	/// </summary>
	/// <c>com.scichart.charting.visuals.renderableSeries.StyleBase</c>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/StyleBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.core.framework.ISuspendable"})]
	public abstract partial class StyleBase : global::Java.Lang.Object, global::SciChart.Charting.Visuals.RenderableSeries.IStyle {
		// Holds the Java class reference once class_ref has resolved it, and stays zero before the
		// first access.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class it finds in java_class_handle, so later reads reuse
				// it instead of searching again.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/StyleBase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StyleBase); }
		}

		// Wraps an existing Java object, and no Java constructor runs on this path.
		protected StyleBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/field[@name='ERROR_MESSAGE']"
		[Register ("ERROR_MESSAGE")]
		public const string ErrorMessage = (string) "Expected styleable object of type %s";

		// This caches the ID of the Java constructor that takes a Class, and it is used only when
		// the runtime type is StyleBase itself.
		static IntPtr id_ctor_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/constructor[@name='StyleBase' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register (".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe StyleBase (global::Java.Lang.Class styleableObjectType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, the constructor returns early so that no
			// second Java instance is created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The one slot holds the Class argument and is shared by both creation paths below.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (styleableObjectType);
			// For a managed subclass, the Java object is created from the runtime type, so its
			// Java counterpart is what gets built, and its hook calls can reach the managed
			// overrides.
			if (GetType () != typeof (StyleBase)) {
				// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
				// constructor. TransferLocalRef lets this wrapper own the new reference.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			// The direct path resolves the Class-taking constructor once and reuses that ID for
			// later instances.
			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		// This caches the ID of getStyleableObjectType after the first read.
		static IntPtr id_getStyleableObjectType;
		/// <summary>
		/// Returns the style-able object type.
		/// </summary>
		/// <returns>The type of object supported by this style.</returns>
		public global::Java.Lang.Class StyleableObjectType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/method[@name='getStyleableObjectType' and count(parameter)=0]"
			[Register ("getStyleableObjectType", "()Ljava/lang/Class;", "")]
			get {
				if (id_getStyleableObjectType == IntPtr.Zero)
					id_getStyleableObjectType = JNIEnv.GetMethodID (class_ref, "getStyleableObjectType", "()Ljava/lang/Class;");
				// Each read asks Java again and wraps the returned local reference in a new Class
				// object, because nothing is cached on the managed side.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getStyleableObjectType), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/method[@name='applyStyleInternal' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("applyStyleInternal", "(Lcom/scichart/core/framework/ISuspendable;)V", "GetApplyStyleInternal_Lcom_scichart_core_framework_ISuspendable_Handler")]
		protected abstract void ApplyStyleInternal (global::Java.Lang.Object styleableObject);

		// The delegate is kept in a static field so it is created only once and stays reachable
		// for as long as Java may call through it.
		static Delegate cb_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_;
#pragma warning disable 0169
		// This method's name is the third argument of the Register attribute on
		// ApplyStyleInternal, which is how the runtime finds the callback to bind to that Java
		// method.
		static Delegate GetApplyStyleInternal_Lcom_scichart_core_framework_ISuspendable_Handler ()
		{
			if (cb_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_ == null)
				cb_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyStyleInternal_Lcom_scichart_core_framework_ISuspendable_);
			return cb_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_;
		}

		// This is the entry point when Java calls applyStyleInternal on an object backed by a
		// managed subclass. The JNI environment, the Java this and the argument all arrive as raw
		// handles.
		static void n_ApplyStyleInternal_Lcom_scichart_core_framework_ISuspendable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleableObject)
		{
			// DoNotTransfer is used because JNI owns these incoming references, so the wrappers
			// must not release them.
			global::SciChart.Charting.Visuals.RenderableSeries.StyleBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.StyleBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object styleableObject = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_styleableObject, JniHandleOwnership.DoNotTransfer);
			// The call dispatches virtually to the subclass's override of the abstract method.
			__this.ApplyStyleInternal (styleableObject);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/method[@name='discardStyleInternal' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("discardStyleInternal", "(Lcom/scichart/core/framework/ISuspendable;)V", "GetDiscardStyleInternal_Lcom_scichart_core_framework_ISuspendable_Handler")]
		protected abstract void DiscardStyleInternal (global::Java.Lang.Object objectToStyle);

		static Delegate cb_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_;
#pragma warning disable 0169
		// This mirrors the apply callback, and its name matches the Register attribute on
		// DiscardStyleInternal.
		static Delegate GetDiscardStyleInternal_Lcom_scichart_core_framework_ISuspendable_Handler ()
		{
			if (cb_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_ == null)
				cb_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DiscardStyleInternal_Lcom_scichart_core_framework_ISuspendable_);
			return cb_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_;
		}

		static void n_DiscardStyleInternal_Lcom_scichart_core_framework_ISuspendable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_objectToStyle)
		{
			// The incoming references are wrapped without taking ownership, as in the apply
			// callback.
			global::SciChart.Charting.Visuals.RenderableSeries.StyleBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.StyleBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object objectToStyle = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_objectToStyle, JniHandleOwnership.DoNotTransfer);
			__this.DiscardStyleInternal (objectToStyle);
		}
#pragma warning restore 0169

		// This caches the ID of getPropertyValue, resolved on first use.
		static IntPtr id_getPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/method[@name='getPropertyValue' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Class<TProperty>']]"
		[Register ("getPropertyValue", "(Lcom/scichart/core/framework/ISuspendable;Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"TProperty"})]
		protected unsafe global::Java.Lang.Object GetPropertyValue (global::Java.Lang.Object objectToStyle, string propertyName, global::Java.Lang.Class propertyType)
		{
			if (id_getPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Class_ == IntPtr.Zero)
				id_getPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getPropertyValue", "(Lcom/scichart/core/framework/ISuspendable;Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/Object;");
			// This creates a new local reference for the target object, which is freed in finally.
			IntPtr native_objectToStyle = JNIEnv.ToLocalJniHandle (objectToStyle);
			// This copies the managed string into a new Java string, which is also freed in
			// finally.
			IntPtr native_propertyName = JNIEnv.NewString (propertyName);

			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_objectToStyle);
				__args [1] = new JValue (native_propertyName);
				// propertyType is passed by its existing handle, so nothing is created or freed
				// for it.
				__args [2] = new JValue (propertyType);
				// The result is wrapped as a plain Java.Lang.Object and owned through
				// TransferLocalRef. Callers cast it to the type they asked for.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs after the result has been wrapped, and also if the Java call throws.
				JNIEnv.DeleteLocalRef (native_objectToStyle);
				JNIEnv.DeleteLocalRef (native_propertyName);
			}
		}

		// This caches the ID of putPropertyValue, resolved on first use.
		static IntPtr id_putPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='StyleBase']/method[@name='putPropertyValue' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='TProperty']]"
		[Register ("putPropertyValue", "(Lcom/scichart/core/framework/ISuspendable;Ljava/lang/String;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"TProperty"})]
		protected unsafe void PutPropertyValue (global::Java.Lang.Object objectToStyle, string propertyName, global::Java.Lang.Object propertyValue)
		{
			if (id_putPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
				id_putPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "putPropertyValue", "(Lcom/scichart/core/framework/ISuspendable;Ljava/lang/String;Ljava/lang/Object;)V");
			IntPtr native_objectToStyle = JNIEnv.ToLocalJniHandle (objectToStyle);
			IntPtr native_propertyName = JNIEnv.NewString (propertyName);
			// The value gets its own local reference too, so three references are freed below.
			IntPtr native_propertyValue = JNIEnv.ToLocalJniHandle (propertyValue);

			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_objectToStyle);
				__args [1] = new JValue (native_propertyName);
				__args [2] = new JValue (native_propertyValue);
				// The target, name and value go to Java in that order, matching the method
				// signature.
				JNIEnv.CallVoidMethod  (Handle, id_putPropertyValue_Lcom_scichart_core_framework_ISuspendable_Ljava_lang_String_Ljava_lang_Object_, __args);
			} finally {
				// All three deletes run whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_objectToStyle);
				JNIEnv.DeleteLocalRef (native_propertyName);
				JNIEnv.DeleteLocalRef (native_propertyValue);
			}
		}

		// This caches the ID of tryApplyStyle, resolved on first use.
		static IntPtr id_tryApplyStyle_Ljava_lang_Object_;
		// This method takes any Java object, while the abstract hooks are declared for
		// ISuspendable.
		[Register ("tryApplyStyle", "(Ljava/lang/Object;)V", "")]
		public unsafe void TryApplyStyle (global::Java.Lang.Object styleableObject)
		{
			if (id_tryApplyStyle_Ljava_lang_Object_ == IntPtr.Zero)
				id_tryApplyStyle_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "tryApplyStyle", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument goes by its existing handle, so this method creates no local reference
			// and frees none.
			__args [0] = new JValue (styleableObject);
			JNIEnv.CallVoidMethod  (Handle, id_tryApplyStyle_Ljava_lang_Object_, __args);
		}

		// This caches the ID of tryDiscardStyle, resolved on first use.
		static IntPtr id_tryDiscardStyle_Ljava_lang_Object_;
		// This mirrors TryApplyStyle for discarding: a public entry point that takes any Java
		// object.
		[Register ("tryDiscardStyle", "(Ljava/lang/Object;)V", "")]
		public unsafe void TryDiscardStyle (global::Java.Lang.Object styleableObject)
		{
			if (id_tryDiscardStyle_Ljava_lang_Object_ == IntPtr.Zero)
				id_tryDiscardStyle_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "tryDiscardStyle", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// As in TryApplyStyle, the argument's existing handle is passed through unchanged.
			__args [0] = new JValue (styleableObject);
			JNIEnv.CallVoidMethod  (Handle, id_tryDiscardStyle_Ljava_lang_Object_, __args);
		}

	}
}
