/*
 * Wraps a Java pie-chart segment so .NET code can read and set its value, title, fill, stroke,
 * title font and selection state through the Java Native Interface. Each member looks up its Java
 * field or method ID on first use, keeps it in a static IntPtr, and then calls through the
 * instance Handle, so every member depends on class_ref resolving the Java class and on the
 * instance holding a live Handle. Calls that Java makes into .NET arrive at static n_ functions,
 * which find the managed wrapper for the native pointer and call its virtual method. The Change
 * and IsSelectedChange events are built on the add and remove listener methods, with one listener
 * implementor per event. A nested listener type carries the Java onPropertyChanged calls for
 * object and double values in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	/// <summary>
	/// Register ties this class to the named Java class, and DoNotGenerateAcw means no Java
	/// callable wrapper is produced for it, so that Java class must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/PieSegment", DoNotGenerateAcw=true)]
	public class PieSegment : global::Java.Lang.Object, global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment, global::SciChart.Charting.Themes.IThemeable {

		
		/// <summary>
		/// JNI field ID for the Java fillStyleProperty field, shared by all instances because field
		/// IDs belong to the class; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr fillStyleProperty_jfieldId;

		/// <summary>
		/// Gives subclasses direct access to the Java object's fillStyleProperty field itself, not
		/// the brush it holds, which FillStyle returns.
		/// </summary>
		[global::Android.Runtime.Register ("fillStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty FillStyleProperty {
			get {
				// The lookup runs only while the cached ID is zero, so after the first access each
				// get or set costs one JNI field call.
				if (fillStyleProperty_jfieldId == IntPtr.Zero)
					fillStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "fillStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper, which releases it, so no local reference is left behind.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, fillStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			} set {
				if (fillStyleProperty_jfieldId == IntPtr.Zero)
					fillStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "fillStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The managed value is turned into a local JNI reference only for the duration of
				// SetField.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, fillStyleProperty_jfieldId, local_value);
				} finally {
					// Deleting the local reference in finally keeps it from piling up in the local
					// reference table, even when SetField throws.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Field ID for isSelectedProperty, kept apart from the others because each Java field has
		/// its own ID.
		/// </summary>
		static IntPtr isSelectedProperty_jfieldId;

		[global::Android.Runtime.Register ("isSelectedProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyBoolean IsSelectedProperty {
			get {
				if (isSelectedProperty_jfieldId == IntPtr.Zero)
					isSelectedProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isSelectedProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, isSelectedProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			} set {
				if (isSelectedProperty_jfieldId == IntPtr.Zero)
					isSelectedProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isSelectedProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, isSelectedProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Field ID for strokeStyleProperty, looked up lazily like the other field IDs.
		/// </summary>
		static IntPtr strokeStyleProperty_jfieldId;

		[global::Android.Runtime.Register ("strokeStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty StrokeStyleProperty {
			get {
				if (strokeStyleProperty_jfieldId == IntPtr.Zero)
					strokeStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, strokeStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			} set {
				if (strokeStyleProperty_jfieldId == IntPtr.Zero)
					strokeStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, strokeStyleProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Field ID for titleProperty, the smart property behind Title.
		/// </summary>
		static IntPtr titleProperty_jfieldId;

		[global::Android.Runtime.Register ("titleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty TitleProperty {
			get {
				if (titleProperty_jfieldId == IntPtr.Zero)
					titleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "titleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, titleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			} set {
				if (titleProperty_jfieldId == IntPtr.Zero)
					titleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "titleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, titleProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Field ID for titleStyleProperty, the smart property behind TitleStyle.
		/// </summary>
		static IntPtr titleStyleProperty_jfieldId;

		[global::Android.Runtime.Register ("titleStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty TitleStyleProperty {
			get {
				if (titleStyleProperty_jfieldId == IntPtr.Zero)
					titleStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "titleStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, titleStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			} set {
				if (titleStyleProperty_jfieldId == IntPtr.Zero)
					titleStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "titleStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, titleStyleProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Field ID for valueProperty, whose JNI signature names the double-typed smart property.
		/// </summary>
		static IntPtr valueProperty_jfieldId;

		[global::Android.Runtime.Register ("valueProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyDouble ValueProperty {
			get {
				if (valueProperty_jfieldId == IntPtr.Zero)
					valueProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "valueProperty", "Lcom/scichart/core/framework/SmartPropertyDouble;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyDouble> (JNIEnv.GetObjectField (Handle, valueProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			} set {
				if (valueProperty_jfieldId == IntPtr.Zero)
					valueProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "valueProperty", "Lcom/scichart/core/framework/SmartPropertyDouble;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, valueProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// Filled in by FindClass on the first access of class_ref and reused after that, so the
		/// class lookup by name runs once per process.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its slash-separated JNI name and stores the
				// result through the ref argument.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/PieSegment", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the boundary for dispatch: the
		/// members below compare GetType with ThresholdType to decide between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieSegment); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; transfer says
		/// whether the wrapper takes over the given reference.
		/// </summary>
		protected PieSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the Java no-argument constructor, signature "()V".
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe PieSegment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the instance is already bound to a Java object, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the instance is created from the subclass type so that
				// the Java object is of the class that matches it and not a plain PieSegment.
				if (GetType () != typeof (PieSegment)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only the exact PieSegment type reaches this path, which uses the cached
				// constructor ID on class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method IDs for getFillStyle and setFillStyle, each resolved the first time its accessor
		/// runs.
		/// </summary>
		static IntPtr id_getFillStyle;
		static IntPtr id_setFillStyle_Lcom_scichart_drawing_common_BrushStyle_;
		public unsafe global::SciChart.Drawing.Common.BrushStyle FillStyle {
			[Register ("getFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getFillStyle == IntPtr.Zero)
					id_getFillStyle = JNIEnv.GetMethodID (class_ref, "getFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				// The returned local reference is wrapped as a BrushStyle and ownership passes to
				// the wrapper.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getFillStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFillStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V", "")]
			set {
				if (id_setFillStyle_Lcom_scichart_drawing_common_BrushStyle_ == IntPtr.Zero)
					id_setFillStyle_Lcom_scichart_drawing_common_BrushStyle_ = JNIEnv.GetMethodID (class_ref, "setFillStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V");
				// A one-slot argument array on the stack carries the single JNI argument, so no
				// heap allocation is made per call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setFillStyle_Lcom_scichart_drawing_common_BrushStyle_, __args);
			}
		}

		/// <summary>
		/// Method IDs for the boolean getter and setter; "Z" is the JNI code for boolean.
		/// </summary>
		static IntPtr id_getIsSelected;
		static IntPtr id_setIsSelected_Z;
		public unsafe bool IsSelected {
			[Register ("getIsSelected", "()Z", "")]
			get {
				if (id_getIsSelected == IntPtr.Zero)
					id_getIsSelected = JNIEnv.GetMethodID (class_ref, "getIsSelected", "()Z");
				// CallBooleanMethod returns the Java boolean as a .NET bool directly, with no
				// reference to release.
				return JNIEnv.CallBooleanMethod (Handle, id_getIsSelected);
			}
			[Register ("setIsSelected", "(Z)V", "")]
			set {
				if (id_setIsSelected_Z == IntPtr.Zero)
					id_setIsSelected_Z = JNIEnv.GetMethodID (class_ref, "setIsSelected", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setIsSelected_Z, __args);
			}
		}

		/// <summary>
		/// Method IDs for the selected-segment style accessors.
		/// </summary>
		static IntPtr id_getSelectedSegmentStyle;
		static IntPtr id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_;
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.IStyle SelectedSegmentStyle {
			[Register ("getSelectedSegmentStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;", "")]
			get {
				if (id_getSelectedSegmentStyle == IntPtr.Zero)
					id_getSelectedSegmentStyle = JNIEnv.GetMethodID (class_ref, "getSelectedSegmentStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IStyle> (JNIEnv.CallObjectMethod (Handle, id_getSelectedSegmentStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSelectedSegmentStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V", "GetSetSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_Handler")]
			set {
				if (id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ == IntPtr.Zero)
					id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ = JNIEnv.GetMethodID (class_ref, "setSelectedSegmentStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// When this instance is exactly PieSegment, an ordinary virtual Java call is made;
				// for a managed subclass the Java base setSelectedSegmentStyle is called
				// non-virtually, so the call runs the Java implementation instead of being routed
				// back to the subclass on the Java side.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSelectedSegmentStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V"), __args);
			}
		}

		/// <summary>
		/// Method IDs for the PenStyle getter and setter.
		/// </summary>
		static IntPtr id_getStrokeStyle;
		static IntPtr id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_;
		public unsafe global::SciChart.Drawing.Common.PenStyle StrokeStyle {
			[Register ("getStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getStrokeStyle == IntPtr.Zero)
					id_getStrokeStyle = JNIEnv.GetMethodID (class_ref, "getStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getStrokeStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStrokeStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
			set {
				if (id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
					id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setStrokeStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
			}
		}

		/// <summary>
		/// Method ID for getTitle, which returns a Java String.
		/// </summary>
		static IntPtr id_getTitle;

		static IntPtr id_setTitle_Ljava_lang_String_;
		public unsafe string? Title {
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a .NET string and, with
				// TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
					id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
				// NewString makes a temporary Java copy of the .NET string for the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (Handle, id_setTitle_Ljava_lang_String_, __args);
				} finally {
					// The temporary Java string is deleted after setTitle returns or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Method IDs for the FontStyle accessors behind TitleStyle.
		/// </summary>
		static IntPtr id_getTitleStyle;
		static IntPtr id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_;
		public unsafe global::SciChart.Drawing.Common.FontStyle TitleStyle {
			[Register ("getTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getTitleStyle == IntPtr.Zero)
					id_getTitleStyle = JNIEnv.GetMethodID (class_ref, "getTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getTitleStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTitleStyle", "(Lcom/scichart/drawing/common/FontStyle;)V", "")]
			set {
				if (id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_ == IntPtr.Zero)
					id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_ = JNIEnv.GetMethodID (class_ref, "setTitleStyle", "(Lcom/scichart/drawing/common/FontStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_, __args);
			}
		}

		/// <summary>
		/// Method IDs for the double accessors; "D" is the JNI code for double.
		/// </summary>
		static IntPtr id_getValue;
		static IntPtr id_setValue_D;
		public unsafe double Value {
			[Register ("getValue", "()D", "")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()D");
				// The double is returned by value, so nothing is converted or released.
				return JNIEnv.CallDoubleMethod (Handle, id_getValue);
			}
			[Register ("setValue", "(D)V", "")]
			set {
				if (id_setValue_D == IntPtr.Zero)
					id_setValue_D = JNIEnv.GetMethodID (class_ref, "setValue", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setValue_D, __args);
			}
		}

		/// <summary>
		/// Method ID for addChangeListener, which the Change event's add accessor calls through
		/// AddChangeListener.
		/// </summary>
		static IntPtr id_addChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_;
		[Register ("addChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V", "")]
		public unsafe void AddChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener? listener)
		{
			if (id_addChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ == IntPtr.Zero)
				id_addChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ = JNIEnv.GetMethodID (class_ref, "addChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener's Java handle is what is passed, so the listener object must be a
			// Java-backed object.
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_addChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_, __args);
		}

		/// <summary>
		/// Method ID for addIsSelectedChangeListener, used by the IsSelectedChange event.
		/// </summary>
		static IntPtr id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_;
		[Register ("addIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V", "")]
		public unsafe void AddIsSelectedChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener? listener)
		{
			if (id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ == IntPtr.Zero)
				id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ = JNIEnv.GetMethodID (class_ref, "addIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_, __args);
		}

		/// <summary>
		/// Delegate that Java calls for applyThemeProvider, created once and cached so it stays
		/// alive while native code can still call it.
		/// </summary>
		static Delegate? cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Entry point for Java calling applyThemeProvider on an object that has a managed
		/// subclass; DoNotTransfer is used because the references belong to the native call and are
		/// not owned here.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			PieSegment __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.PieSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Themes.IThemeProvider? themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			// Going through the virtual method lets a managed override run in place of the Java
			// implementation.
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the handler getter, which makes this method
		/// overridable from managed subclasses.
		/// </summary>
		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider? themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			// Same exact-type check as SelectedSegmentStyle: a subclass that calls the base
			// reaches the Java implementation non-virtually and is not routed back into its own
			// override.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		/// <summary>
		/// Method ID for removeChangeListener, used by the Change event's remove accessor once no
		/// handlers are left.
		/// </summary>
		static IntPtr id_removeChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_;
		[Register ("removeChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V", "")]
		public unsafe void RemoveChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener? listener)
		{
			if (id_removeChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ == IntPtr.Zero)
				id_removeChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ = JNIEnv.GetMethodID (class_ref, "removeChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_removeChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_, __args);
		}

		/// <summary>
		/// Method ID for removeIsSelectedChangeListener, the counterpart of
		/// addIsSelectedChangeListener.
		/// </summary>
		static IntPtr id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_;
		[Register ("removeIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V", "")]
		public unsafe void RemoveIsSelectedChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener? listener)
		{
			if (id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ == IntPtr.Zero)
				id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_ = JNIEnv.GetMethodID (class_ref, "removeIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegmentChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			JNIEnv.CallVoidMethod (Handle, id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_PieSegmentChangeListener_, __args);
		}

		/// <summary>
		/// Weak reference to the single listener implementor shared by all Change handlers;
		/// EventHelper creates and registers a new one when it is empty or its target has been
		/// collected.
		/// </summary>
		WeakReference? weak_implementor_AddChangeListener;

		public event EventHandler<global::SciChart.Charting.Visuals.RenderableSeries.PieSegmentChangeEventArgs>? Change {
			add {
				// EventHelper gets or creates the implementor, registers it with AddChangeListener
				// when it is new, and then adds the handler to its Handler delegate.
				EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor>(
						ref weak_implementor_AddChangeListener,
						__CreateIPieSegmentChangeListenerImplementor,
						AddChangeListener,
						__h => __h.Handler += value);
			}
			remove {
				// The handler is removed first, and when __IsEmpty reports no handlers left,
				// RemoveChangeListener detaches the implementor from the Java object.
				EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor>(
						ref weak_implementor_AddChangeListener,
						global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor.__IsEmpty,
						RemoveChangeListener,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Separate weak reference for IsSelectedChange, so its handlers never share an implementor
		/// with Change.
		/// </summary>
		WeakReference? weak_implementor_AddIsSelectedChangeListener;

		public event EventHandler<global::SciChart.Charting.Visuals.RenderableSeries.PieSegmentChangeEventArgs> IsSelectedChange {
			add {
				// Registered through AddIsSelectedChangeListener instead of AddChangeListener, so
				// handlers here are attached to the Java object's selection listener list.
				EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor>(
						ref weak_implementor_AddIsSelectedChangeListener,
						__CreateIPieSegmentChangeListenerImplementor,
						AddIsSelectedChangeListener,
						__h => __h.Handler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor>(
						ref weak_implementor_AddIsSelectedChangeListener,
						global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor.__IsEmpty,
						RemoveIsSelectedChangeListener,
						__h => __h.Handler -= value);
			}
		}
		
		/// <summary>
		/// Passes this segment to the implementor, which both events use as the object for their
		/// handlers.
		/// </summary>
		private global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor __CreateIPieSegmentChangeListenerImplementor ()
		{
			return new global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentChangeListenerImplementor (this);
		}

		/// <summary>
		/// Wraps the Java inner class PieSegment$PieSegmentPropertyChangeListener, which implements
		/// the change-listener interfaces of both the general and the double smart property.
		/// </summary>
		[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/PieSegment$PieSegmentPropertyChangeListener", DoNotGenerateAcw=true)]
		protected internal class PieSegmentPropertyChangeListener : global::Java.Lang.Object, global::SciChart.Core.Framework.SmartProperty.IPropertyChangeListener, global::SciChart.Core.Framework.SmartPropertyDouble.IPropertyChangeListener {

			/// <summary>
			/// Class handle for the inner class, resolved by its JNI name that uses a dollar sign,
			/// and cached apart from the outer class handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/PieSegment$PieSegmentPropertyChangeListener", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Threshold for dispatch inside the listener, checked by both OnPropertyChanged
			/// overloads.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (PieSegment.PieSegmentPropertyChangeListener); }
			}

			/// <summary>
			/// Wraps an existing Java listener object.
			/// </summary>
			protected PieSegmentPropertyChangeListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_PieSegment_;
			/// <summary>
			/// Creates the Java listener for the given segment; the segment's handle is the single
			/// constructor argument.
			/// </summary>
			[Register (".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegment;)V", "")]
			public unsafe PieSegmentPropertyChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.PieSegment segment) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (segment);
					// Subclasses are created from their own managed type with the same signature
					// and arguments, so the Java object matches the subclass.
					if (GetType () != typeof (PieSegment.PieSegmentPropertyChangeListener)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/renderableSeries/PieSegment;)V", __args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/renderableSeries/PieSegment;)V", __args);
						return;
					}
					// Constructor ID taking a PieSegment, cached after the first exact-type
					// construction.
					if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_PieSegment_ == IntPtr.Zero)
						id_ctor_Lcom_scichart_charting_visuals_renderableSeries_PieSegment_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/PieSegment;)V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_PieSegment_, __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_PieSegment_, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate and method ID for the double overload of onPropertyChanged,
			/// signature "(DD)V".
			/// </summary>
			static Delegate? cb_onPropertyChanged_DD;
			static IntPtr id_onPropertyChanged_DD;
#pragma warning disable 0169
			static Delegate GetOnPropertyChanged_DDHandler ()
			{
				if (cb_onPropertyChanged_DD == null)
					cb_onPropertyChanged_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_OnPropertyChanged_DD);
				return cb_onPropertyChanged_DD;
			}

			/// <summary>
			/// Java calls this with primitive doubles, which arrive as plain values with no handles
			/// to convert.
			/// </summary>
			static void n_OnPropertyChanged_DD (IntPtr jnienv, IntPtr native__this, double oldValue, double newValue)
			{
				PieSegment.PieSegmentPropertyChangeListener __this = global::Java.Lang.Object.GetObject<PieSegment.PieSegmentPropertyChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnPropertyChanged (oldValue, newValue);
			}
#pragma warning restore 0169

			/// <summary>
			/// Overload for double smart properties; the connector name lets managed subclasses
			/// override it for Java callers.
			/// </summary>
			[Register ("onPropertyChanged", "(DD)V", "GetOnPropertyChanged_DDHandler")]
			public virtual unsafe void OnPropertyChanged (double oldValue, double newValue)
			{
				if (id_onPropertyChanged_DD == IntPtr.Zero)
					id_onPropertyChanged_DD = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(DD)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (oldValue);
				__args [1] = new JValue (newValue);
				// An exact-type instance uses virtual dispatch; a managed subclass calling the
				// base reaches the Java implementation non-virtually.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onPropertyChanged_DD, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPropertyChanged", "(DD)V"), __args);
			}

			/// <summary>
			/// Cached delegate and method ID for the object overload, signature
			/// "(Ljava/lang/Object;Ljava/lang/Object;)V".
			/// </summary>
			static Delegate? cb_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_;
			static IntPtr id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetOnPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				if (cb_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_);
				return cb_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_;
			}

			/// <summary>
			/// Both values are wrapped with DoNotTransfer, since the JNI frame owns their
			/// references; a zero handle gives a null wrapper, so either value may be null.
			/// </summary>
			static void n_OnPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldValue, IntPtr native_newValue)
			{
				PieSegment.PieSegmentPropertyChangeListener __this = global::Java.Lang.Object.GetObject<PieSegment.PieSegmentPropertyChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? oldValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_oldValue, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object? newValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_newValue, JniHandleOwnership.DoNotTransfer);
				__this.OnPropertyChanged (oldValue, newValue);
			}
#pragma warning restore 0169

			/// <summary>
			/// Overload for object-valued smart properties; the arguments are passed as Java
			/// handles of the old and new values.
			/// </summary>
			[Register ("onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetOnPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_Handler")]
			public virtual unsafe void OnPropertyChanged (global::Java.Lang.Object? oldValue, global::Java.Lang.Object? newValue)
			{
				if (id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (oldValue);
				__args [1] = new JValue (newValue);
				// The same threshold check as the double overload chooses between a virtual and a
				// non-virtual call.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V"), __args);
			}
		}
	}
}
