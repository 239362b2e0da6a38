/*
 * Exposes the Java IThemeable interface to C# and wraps Java objects that implement it in
 * IThemeableInvoker. A call from C# goes through ApplyThemeProvider, which looks up the Java
 * method ID on first use and invokes it through JNI on the wrapped handle. A call from Java
 * reaches a managed implementation through the delegate that GetApplyThemeProvider_..._Handler
 * builds; n_ApplyThemeProvider_... turns the raw handles back into managed objects. The invoker
 * holds a global reference to the instance's runtime class, which it creates in its constructor
 * and releases in Dispose, and it resolves method IDs against that class.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Themes
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.themes']/interface[@name='IThemeable']"
	[Register ("com/scichart/charting/themes/IThemeable", "", "SciChart.Charting.Themes.IThemeableInvoker")]
	public interface IThemeable : IJavaObject {

		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler:SciChart.Charting.Themes.IThemeableInvoker, SciChart.Android.Charting")]
		void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider);
	}

	[global::Android.Runtime.Register ("com/scichart/charting/themes/IThemeable", DoNotGenerateAcw=true)]
	internal class IThemeableInvoker : global::Java.Lang.Object, global::SciChart.Charting.Themes.IThemeable {

		/// <summary>
		/// Resolved once for the type and used only by Validate, to check that a handle really
		/// refers to an IThemeable before it is wrapped.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/themes/IThemeable");

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object; method IDs are looked
		/// up on it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IThemeableInvoker); }
		}

		public static new global::SciChart.Charting.Themes.IThemeable GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeable>(handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is the argument passed to base(...), so a
		/// handle of the wrong Java type throws InvalidCastException and is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.themes.IThemeable"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset that follows mean the class reference is deleted once,
			// even if Dispose runs more than once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IThemeableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that only lives for the current JNI frame,
			// so it is promoted to a global one and the local is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created lazily on first request and then reused for every later registration of the Java
		/// callback.
		/// </summary>
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		#pragma warning disable 0169
		/// <summary>
		/// The name of this method appears in the Register attribute on the interface method; the
		/// runtime calls it to get the callback it binds to Java's applyThemeProvider.
		/// </summary>
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			// DoNotTransfer is used because Java still owns both references passed into the call;
			// the wrappers must not delete them.
			global::SciChart.Charting.Themes.IThemeable __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
		#pragma warning restore 0169

		IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		public unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			// A zero ID means the method has not been looked up yet; after the first call the
			// cached ID is reused.
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			// A single-slot argument array on the stack, freed when the method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			JNIEnv.CallVoidMethod (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
		}

	}
}
