/*
 * Wraps an abstract Java chart-series class so managed code can read and set its properties and
 * call its methods, and so managed subclasses can override its drawing and update hooks. Each
 * wrapper looks up a JNI field or method ID once, caches it in a static field, and then calls into
 * the Java object behind Handle, packing arguments into JValue arrays and wrapping returned
 * references as managed peers. Each overridable member has three parts: a wrapper, a static n_
 * callback and a Get...Handler factory, and Java reaches a managed override through the callback.
 * When the instance is a managed subclass, the wrapper calls the Java base nonvirtually so that
 * base calls do not loop back into the override. The abstract members make no Java call and must
 * be supplied by subclasses; Java reaches them through the same registered callbacks. The
 * protected constructor creates the Java peer unless one is already bound.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.RenderableSeries {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/BaseRenderableSeries", DoNotGenerateAcw=true)]
	public abstract class BaseRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore, global::SciChart.Charting.Model.DataSeries.IDataSeriesObserver, global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/field[@name='TAG']"
		[global::Android.Runtime.Register ("TAG")]
		protected const string Tag = (string) "RenderableSeries";

		/// <summary>
		/// JNI field ID for the Java field clipToBoundsProperty, shared by every instance of the
		/// class. It stays zero until the first getter or setter call resolves it against
		/// class_ref, and later calls reuse it instead of searching the class again.
		/// </summary>
		static IntPtr clipToBoundsProperty_jfieldId;

		/// <summary>
		/// Reads and writes the Java object's own clipToBoundsProperty field directly, not through
		/// a getter. A read returns the managed peer of the object stored in that field. A write
		/// replaces the stored property object itself, not the boolean value it holds.
		/// </summary>
		[global::Android.Runtime.Register ("clipToBoundsProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyBoolean ClipToBoundsProperty {
			get {
				// The lookup is lazy: the first caller pays the JNI search, and every later caller
				// only compares the cached ID with zero. The same check is repeated in the setter,
				// so either accessor may be the first one used.
				if (clipToBoundsProperty_jfieldId == IntPtr.Zero)
					clipToBoundsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "clipToBoundsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				// GetObjectField returns a new local reference. TransferLocalRef hands that
				// reference to GetObject, which finds or creates the managed wrapper and releases
				// the local reference, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, clipToBoundsProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (clipToBoundsProperty_jfieldId == IntPtr.Zero)
					clipToBoundsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "clipToBoundsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				// ToLocalJniHandle creates a temporary local reference to the value's Java object
				// for SetField to store. The Java field then holds the object on its own, so the
				// temporary reference is no longer needed once SetField returns.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, clipToBoundsProperty_jfieldId, native_value);
				} finally {
					// Runs in finally, so the temporary reference is freed even when SetField
					// throws. Without this, each write would leave a local reference alive until
					// the native frame ends.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for drawNaNAsProperty, looked up on first access in the same way as the
		/// clip-to-bounds field. The signature string below names the untyped SmartProperty class,
		/// and it must match the Java field's declared type exactly or GetFieldID fails.
		/// </summary>
		static IntPtr drawNaNAsProperty_jfieldId;

		/// <summary>
		/// Raw access to the Java field drawNaNAsProperty. The setter swaps the whole property
		/// object, so code that holds the previous object keeps a reference to one the series no
		/// longer uses.
		/// </summary>
		[global::Android.Runtime.Register ("drawNaNAsProperty")]
		protected global::SciChart.Core.Framework.SmartProperty DrawNaNAsProperty {
			get {
				if (drawNaNAsProperty_jfieldId == IntPtr.Zero)
					drawNaNAsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawNaNAsProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The field's current object is fetched on every read and not cached on the
				// managed side, so a replacement made from Java is visible on the next read.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, drawNaNAsProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (drawNaNAsProperty_jfieldId == IntPtr.Zero)
					drawNaNAsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawNaNAsProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The temporary local reference lives only for the SetField call below and is
				// deleted in the finally block.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, drawNaNAsProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for resamplingModeProperty, resolved on first use and shared across
		/// instances.
		/// </summary>
		static IntPtr resamplingModeProperty_jfieldId;

		/// <summary>
		/// Direct access to the Java field resamplingModeProperty. Setting the ResamplingMode
		/// property further down goes through Java's setter instead and does not touch this
		/// wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("resamplingModeProperty")]
		protected global::SciChart.Core.Framework.SmartProperty ResamplingModeProperty {
			get {
				if (resamplingModeProperty_jfieldId == IntPtr.Zero)
					resamplingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "resamplingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// TransferLocalRef releases the field's local reference once the managed wrapper
				// has been obtained.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, resamplingModeProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (resamplingModeProperty_jfieldId == IntPtr.Zero)
					resamplingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "resamplingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// A temporary reference for SetField, released in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, resamplingModeProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for strokeStyleProperty. Its signature is the plain SmartProperty type,
		/// like the draw-NaN and resampling fields.
		/// </summary>
		static IntPtr strokeStyleProperty_jfieldId;

		/// <summary>
		/// Gives subclasses raw access to the Java field strokeStyleProperty. The public
		/// StrokeStyle property instead goes through Java's getStrokeStyle and setStrokeStyle.
		/// </summary>
		[global::Android.Runtime.Register ("strokeStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty StrokeStyleProperty {
			get {
				if (strokeStyleProperty_jfieldId == IntPtr.Zero)
					strokeStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// Same read pattern as the other property fields: find the field once, fetch the
				// object, and release its local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, strokeStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (strokeStyleProperty_jfieldId == IntPtr.Zero)
					strokeStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The value's Java handle is wrapped in a local reference only for the duration of
				// SetField.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, strokeStyleProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for xAxisIdProperty, resolved the first time either accessor runs.
		/// </summary>
		static IntPtr xAxisIdProperty_jfieldId;

		/// <summary>
		/// Direct access to the Java field that holds the X-axis id property object. The XAxisId
		/// string property below reads and writes through Java methods instead.
		/// </summary>
		[global::Android.Runtime.Register ("xAxisIdProperty")]
		protected global::SciChart.Core.Framework.SmartProperty XAxisIdProperty {
			get {
				if (xAxisIdProperty_jfieldId == IntPtr.Zero)
					xAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "xAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// Returns the managed peer of the stored property object; the local reference is
				// released by the transfer.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, xAxisIdProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xAxisIdProperty_jfieldId == IntPtr.Zero)
					xAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "xAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The temporary reference is deleted in the finally block whether or not SetField
				// succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xAxisIdProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for yAxisIdProperty; same lazy lookup as the X-axis field.
		/// </summary>
		static IntPtr yAxisIdProperty_jfieldId;

		/// <summary>
		/// Raw access to the Y-axis id property object, the counterpart of XAxisIdProperty.
		/// </summary>
		[global::Android.Runtime.Register ("yAxisIdProperty")]
		protected global::SciChart.Core.Framework.SmartProperty YAxisIdProperty {
			get {
				if (yAxisIdProperty_jfieldId == IntPtr.Zero)
					yAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "yAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The object is re-read from Java on every access, with no managed-side copy.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, yAxisIdProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (yAxisIdProperty_jfieldId == IntPtr.Zero)
					yAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "yAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The value's handle is held as a local reference only until SetField returns.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, yAxisIdProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for zeroLineYProperty, whose signature names SmartPropertyDouble rather
		/// than SmartProperty. A mismatch between that signature and the Java declaration would
		/// make GetFieldID fail.
		/// </summary>
		static IntPtr zeroLineYProperty_jfieldId;

		/// <summary>
		/// Typed access to the Java field that holds the zero-line property object. The ZeroLineY
		/// double property reads and writes the value through Java methods instead.
		/// </summary>
		[global::Android.Runtime.Register ("zeroLineYProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyDouble ZeroLineYProperty {
			get {
				if (zeroLineYProperty_jfieldId == IntPtr.Zero)
					zeroLineYProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "zeroLineYProperty", "Lcom/scichart/core/framework/SmartPropertyDouble;");
				// GetObject is asked for SmartPropertyDouble, matching the field's declared type.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyDouble> (JNIEnv.GetObjectField (Handle, zeroLineYProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (zeroLineYProperty_jfieldId == IntPtr.Zero)
					zeroLineYProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "zeroLineYProperty", "Lcom/scichart/core/framework/SmartPropertyDouble;");
				// The temporary local reference is released in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, zeroLineYProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference that JNIEnv.FindClass fills in through the ref parameter.
		/// It stays zero until the first use of class_ref and is reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method lookup in this class resolves against this class reference.
		/// Passing java_class_handle by ref lets FindClass store the result once, so later calls
		/// skip the class search.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/BaseRenderableSeries", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose implementation the nonvirtual calls run. It is the same class
		/// reference that the ID lookups use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each overridable member. An exact match means the instance is
		/// this wrapper type itself and a plain virtual Java call is correct. Any other type is a
		/// managed subclass and takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BaseRenderableSeries); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base whether to take over
		/// the given reference or to leave it to the caller. This constructor creates no new Java
		/// object.
		/// </summary>
		protected BaseRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the three-argument Java constructor. It is used only on the path that
		/// instantiates the Java class itself rather than a subclass's Java type.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/constructor[@name='BaseRenderableSeries' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.data.ISeriesRenderPassData'] and parameter[2][@type='com.scichart.charting.visuals.renderableSeries.hitTest.IHitProvider'] and parameter[3][@type='com.scichart.charting.visuals.renderableSeries.hitTest.INearestPointProvider']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V", "")]
		protected unsafe BaseRenderableSeries (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData currentRenderPassData, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.IHitProvider hitProvider, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.INearestPointProvider nearestPointProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base receives a zero handle, so Handle is still zero here unless the runtime has
			// already bound a Java object to this instance, as it does when Java created the
			// object first. Returning early in that case avoids creating a second Java peer.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor, shared by both creation paths. It must list
			// the three parameter types in the same order as the JValue array below.
			const string __id = "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V";
			// Arguments are held on the stack for the duration of the creation calls, and each
			// JValue carries the Java handle of its managed argument. Their order must follow the
			// signature: render pass data, then hit provider, then nearest-point provider.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (currentRenderPassData);
			__args [1] = new JValue (hitProvider);
			__args [2] = new JValue (nearestPointProvider);
			// A managed subclass needs an instance of its own registered Java type, so that Java
			// calls to overridden members come back to managed code. Because allocation happens in
			// StartCreateInstance and construction in FinishCreateInstance, SetHandle can bind
			// this object to the Java object before the Java constructor body runs.
			if (GetType () != typeof (BaseRenderableSeries)) {
				// SetHandle takes over the local reference returned by StartCreateInstance and
				// keeps its own reference for the lifetime of the wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// whose handle is now bound.
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Path for an instance of the Java class itself: resolve <init> once and cache it in
			// the static field above.
			if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider;Lcom/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider;)V");
			// Allocates an instance of exactly the Java class, then binds it to this wrapper
			// before construction, in the same order as the subclass path.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction through the cached constructor ID on the class reference.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IHitProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_INearestPointProvider_, __args);
		}

		/// <summary>
		/// Cached ID of getClipToBounds. The getter and setter need separate IDs because each JNI
		/// method has its own name and signature.
		/// </summary>
		static IntPtr id_getClipToBounds;
		/// <summary>
		/// Cached ID of setClipToBounds; the Z in the name is the JNI code for a single boolean
		/// parameter.
		/// </summary>
		static IntPtr id_setClipToBounds_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getClipToBounds' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setClipToBounds' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool ClipToBounds {
			// This property is not virtual and has no callback connector, so a managed subclass
			// cannot override it. The Java call still dispatches virtually, so an override in a
			// Java subclass does run.
			[global::Android.Runtime.Register ("getClipToBounds", "()Z", "")]
			get {
				if (id_getClipToBounds == IntPtr.Zero)
					id_getClipToBounds = JNIEnv.GetMethodID (class_ref, "getClipToBounds", "()Z");
				// A primitive boolean comes back by value, so no references need to be released.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getClipToBounds);
			}
			[global::Android.Runtime.Register ("setClipToBounds", "(Z)V", "")]
			set {
				if (id_setClipToBounds_Z == IntPtr.Zero)
					id_setClipToBounds_Z = JNIEnv.GetMethodID (class_ref, "setClipToBounds", "(Z)V");
				// A one-element argument array. Primitives need no local-reference cleanup, unlike
				// the string setters further down.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Calls setClipToBounds on the Java object; any effect on drawing is handled on
				// the Java side.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setClipToBounds_Z, __args);
			}
		}

		/// <summary>
		/// Cached ID of getContext, resolved against this class.
		/// </summary>
		static IntPtr id_getContext;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getContext' and count(parameter)=0]"
		public override unsafe global::Android.Content.Context Context {
			// Overrides the inherited Context with a direct call to Java getContext. The result is
			// wrapped through GetObject, and its local reference is released by TransferLocalRef.
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getCurrentRenderPassData.
		/// </summary>
		static IntPtr id_getCurrentRenderPassData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getCurrentRenderPassData' and count(parameter)=0]"
		public global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData CurrentRenderPassData {
			// A read-only wrapper: each read asks Java for its current render pass data object and
			// wraps it as ISeriesRenderPassData, so a null Java result comes back as null.
			[global::Android.Runtime.Register ("getCurrentRenderPassData", "()Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;", "")]
			get {
				if (id_getCurrentRenderPassData == IntPtr.Zero)
					id_getCurrentRenderPassData = JNIEnv.GetMethodID (class_ref, "getCurrentRenderPassData", "()Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCurrentRenderPassData), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getDataSeries.
		/// </summary>
		static IntPtr id_getDataSeries;
		/// <summary>
		/// Cached ID of setDataSeries; the suffix repeats the parameter type from the JNI
		/// signature.
		/// </summary>
		static IntPtr id_setDataSeries_Lcom_scichart_charting_model_dataSeries_IDataSeries_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getDataSeries' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setDataSeries' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.model.dataSeries.IDataSeries']]"
		public unsafe global::SciChart.Charting.Model.DataSeries.IDataSeries DataSeries {
			// Returns the managed peer of the Java data series, reusing an existing wrapper where
			// the runtime has one.
			[global::Android.Runtime.Register ("getDataSeries", "()Lcom/scichart/charting/model/dataSeries/IDataSeries;", "")]
			get {
				if (id_getDataSeries == IntPtr.Zero)
					id_getDataSeries = JNIEnv.GetMethodID (class_ref, "getDataSeries", "()Lcom/scichart/charting/model/dataSeries/IDataSeries;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.IDataSeries> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDataSeries), JniHandleOwnership.TransferLocalRef);
			}
			// The setter passes the value's existing Java handle inside a JValue. No temporary
			// reference is created, so there is nothing to delete afterwards.
			[global::Android.Runtime.Register ("setDataSeries", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)V", "")]
			set {
				if (id_setDataSeries_Lcom_scichart_charting_model_dataSeries_IDataSeries_ == IntPtr.Zero)
					id_setDataSeries_Lcom_scichart_charting_model_dataSeries_IDataSeries_ = JNIEnv.GetMethodID (class_ref, "setDataSeries", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setDataSeries_Lcom_scichart_charting_model_dataSeries_IDataSeries_, __args);
			}
		}

		/// <summary>
		/// Cached ID of getDataSeriesLock.
		/// </summary>
		static IntPtr id_getDataSeriesLock;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getDataSeriesLock' and count(parameter)=0]"
		public global::SciChart.Charting.Utility.IReadWriteLock DataSeriesLock {
			// Each read is a separate JNI call. Code that acquires and later releases the lock
			// should keep the returned instance instead of reading the property twice.
			[global::Android.Runtime.Register ("getDataSeriesLock", "()Lcom/scichart/charting/utility/IReadWriteLock;", "")]
			get {
				if (id_getDataSeriesLock == IntPtr.Zero)
					id_getDataSeriesLock = JNIEnv.GetMethodID (class_ref, "getDataSeriesLock", "()Lcom/scichart/charting/utility/IReadWriteLock;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IReadWriteLock> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDataSeriesLock), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getDrawNaNAs.
		/// </summary>
		static IntPtr id_getDrawNaNAs;
		/// <summary>
		/// Cached ID of setDrawNaNAs. LineDrawMode travels as a Java object reference, not as an
		/// int.
		/// </summary>
		static IntPtr id_setDrawNaNAs_Lcom_scichart_charting_visuals_renderableSeries_LineDrawMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getDrawNaNAs' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setDrawNaNAs' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.LineDrawMode']]"
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.LineDrawMode DrawNaNAs {
			// The returned mode is a wrapped Java object. Its local reference is released once the
			// wrapper exists.
			[global::Android.Runtime.Register ("getDrawNaNAs", "()Lcom/scichart/charting/visuals/renderableSeries/LineDrawMode;", "")]
			get {
				if (id_getDrawNaNAs == IntPtr.Zero)
					id_getDrawNaNAs = JNIEnv.GetMethodID (class_ref, "getDrawNaNAs", "()Lcom/scichart/charting/visuals/renderableSeries/LineDrawMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.LineDrawMode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDrawNaNAs), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDrawNaNAs", "(Lcom/scichart/charting/visuals/renderableSeries/LineDrawMode;)V", "")]
			set {
				if (id_setDrawNaNAs_Lcom_scichart_charting_visuals_renderableSeries_LineDrawMode_ == IntPtr.Zero)
					id_setDrawNaNAs_Lcom_scichart_charting_visuals_renderableSeries_LineDrawMode_ = JNIEnv.GetMethodID (class_ref, "setDrawNaNAs", "(Lcom/scichart/charting/visuals/renderableSeries/LineDrawMode;)V");
				// The mode's Java handle goes into the single argument slot; no temporary
				// reference is made.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setDrawNaNAs_Lcom_scichart_charting_visuals_renderableSeries_LineDrawMode_, __args);
			}
		}

		/// <summary>
		/// Cached ID of hasDataSeries.
		/// </summary>
		static IntPtr id_hasDataSeries;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='hasDataSeries' and count(parameter)=0]"
		public bool HasDataSeries {
			// Asks Java directly rather than testing DataSeries for null, which saves wrapping the
			// data series object.
			[global::Android.Runtime.Register ("hasDataSeries", "()Z", "")]
			get {
				if (id_hasDataSeries == IntPtr.Zero)
					id_hasDataSeries = JNIEnv.GetMethodID (class_ref, "hasDataSeries", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasDataSeries);
			}
		}

		/// <summary>
		/// Delegate that Java's isValidForDrawing callback is bound to. It is kept in a static
		/// field, so it lives as long as the class and is created only once.
		/// </summary>
		static Delegate cb_isValidForDrawing;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of IsValidForDrawing. The runtime finds it
		/// by that name when a managed subclass overrides the property, so renaming it breaks the
		/// callback.
		/// </summary>
		static Delegate GetIsValidForDrawingHandler ()
		{
			if (cb_isValidForDrawing == null)
				cb_isValidForDrawing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidForDrawing);
			return cb_isValidForDrawing;
		}

		/// <summary>
		/// Entry point for calls from Java. It receives the JNI environment and the Java this
		/// reference, and DoNotTransfer is used because that reference belongs to the calling
		/// frame.
		/// </summary>
		static bool n_IsValidForDrawing (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object already bound to the Java object, so the call reaches the
			// same instance that managed code holds.
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property through the managed object, so a subclass's override is what Java
			// sees.
			return __this.IsValidForDrawing;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of isValidForDrawing, used for the virtual call only. The nonvirtual branch
		/// looks its ID up again on each call.
		/// </summary>
		static IntPtr id_isValidForDrawing;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='isValidForDrawing' and count(parameter)=0]"
		public override bool IsValidForDrawing {
			// The third argument of Register names the handler factory that lets Java call into a
			// managed override of this property.
			[global::Android.Runtime.Register ("isValidForDrawing", "()Z", "GetIsValidForDrawingHandler")]
			get {
				if (id_isValidForDrawing == IntPtr.Zero)
					id_isValidForDrawing = JNIEnv.GetMethodID (class_ref, "isValidForDrawing", "()Z");

				// Example trace: a subclass Foo overrides this property and returns
				// base.IsValidForDrawing. Java's call reaches Foo's Java type, then
				// n_IsValidForDrawing, then Foo's override, then this getter. GetType() is Foo,
				// not ThresholdType, so the nonvirtual call runs the Java base method. A virtual
				// call would reach Foo's Java override again and repeat without end.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValidForDrawing);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidForDrawing", "()Z"));
			}
		}

		/// <summary>
		/// Static delegate for the isValidForUpdate callback, created on first request and kept for
		/// reuse.
		/// </summary>
		static Delegate cb_isValidForUpdate;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of IsValidForUpdate, so the runtime can bind Java's call
		/// to a managed override.
		/// </summary>
		static Delegate GetIsValidForUpdateHandler ()
		{
			if (cb_isValidForUpdate == null)
				cb_isValidForUpdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidForUpdate);
			return cb_isValidForUpdate;
		}

		/// <summary>
		/// Entry point from Java. The this reference is borrowed from the caller, hence
		/// DoNotTransfer.
		/// </summary>
		static bool n_IsValidForUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed property, so a subclass override decides the answer Java
			// receives.
			return __this.IsValidForUpdate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual call path of IsValidForUpdate.
		/// </summary>
		static IntPtr id_isValidForUpdate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='isValidForUpdate' and count(parameter)=0]"
		public override bool IsValidForUpdate {
			// Overridable in both directions: Java reaches managed overrides through the handler,
			// and managed code reaches Java through the getter below.
			[global::Android.Runtime.Register ("isValidForUpdate", "()Z", "GetIsValidForUpdateHandler")]
			get {
				if (id_isValidForUpdate == IntPtr.Zero)
					id_isValidForUpdate = JNIEnv.GetMethodID (class_ref, "isValidForUpdate", "()Z");

				// Same threshold rule as IsValidForDrawing. A subclass instance calls the Java
				// base nonvirtually, so a base call from its override does not come back to
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValidForUpdate);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidForUpdate", "()Z"));
			}
		}

		/// <summary>
		/// Cached ID of getPaletteProvider.
		/// </summary>
		static IntPtr id_getPaletteProvider;
		/// <summary>
		/// Cached ID of setPaletteProvider. Like most setters here it has no threshold check, so
		/// the call always dispatches virtually in Java.
		/// </summary>
		static IntPtr id_setPaletteProvider_Lcom_scichart_charting_visuals_renderableSeries_paletteProviders_IPaletteProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getPaletteProvider' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setPaletteProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.paletteProviders.IPaletteProvider']]"
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.PaletteProviders.IPaletteProvider PaletteProvider {
			// Returns the managed peer of the palette provider Java holds, or null when Java
			// returns null.
			[global::Android.Runtime.Register ("getPaletteProvider", "()Lcom/scichart/charting/visuals/renderableSeries/paletteProviders/IPaletteProvider;", "")]
			get {
				if (id_getPaletteProvider == IntPtr.Zero)
					id_getPaletteProvider = JNIEnv.GetMethodID (class_ref, "getPaletteProvider", "()Lcom/scichart/charting/visuals/renderableSeries/paletteProviders/IPaletteProvider;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.PaletteProviders.IPaletteProvider> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPaletteProvider), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPaletteProvider", "(Lcom/scichart/charting/visuals/renderableSeries/paletteProviders/IPaletteProvider;)V", "")]
			set {
				if (id_setPaletteProvider_Lcom_scichart_charting_visuals_renderableSeries_paletteProviders_IPaletteProvider_ == IntPtr.Zero)
					id_setPaletteProvider_Lcom_scichart_charting_visuals_renderableSeries_paletteProviders_IPaletteProvider_ = JNIEnv.GetMethodID (class_ref, "setPaletteProvider", "(Lcom/scichart/charting/visuals/renderableSeries/paletteProviders/IPaletteProvider;)V");
				// The provider's Java handle is passed as is; the setter creates no temporary
				// reference to release.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPaletteProvider_Lcom_scichart_charting_visuals_renderableSeries_paletteProviders_IPaletteProvider_, __args);
			}
		}

		/// <summary>
		/// Cached ID of getParentSurface.
		/// </summary>
		static IntPtr id_getParentSurface;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getParentSurface' and count(parameter)=0]"
		public global::SciChart.Charting.Visuals.ISciChartSurface ParentSurface {
			// A read-only wrapper over Java getParentSurface. The result is wrapped as
			// ISciChartSurface and its local reference released.
			[global::Android.Runtime.Register ("getParentSurface", "()Lcom/scichart/charting/visuals/ISciChartSurface;", "")]
			get {
				if (id_getParentSurface == IntPtr.Zero)
					id_getParentSurface = JNIEnv.GetMethodID (class_ref, "getParentSurface", "()Lcom/scichart/charting/visuals/ISciChartSurface;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurface> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParentSurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getPointMarker.
		/// </summary>
		static IntPtr id_getPointMarker;
		/// <summary>
		/// Cached ID of setPointMarker, whose signature takes a single point marker object.
		/// </summary>
		static IntPtr id_setPointMarker_Lcom_scichart_charting_visuals_pointmarkers_IPointMarker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getPointMarker' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setPointMarker' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.pointmarkers.IPointMarker']]"
		public unsafe global::SciChart.Charting.Visuals.PointMarkers.IPointMarker PointMarker {
			// Wraps the Java point marker object; the transfer frees the local reference.
			[global::Android.Runtime.Register ("getPointMarker", "()Lcom/scichart/charting/visuals/pointmarkers/IPointMarker;", "")]
			get {
				if (id_getPointMarker == IntPtr.Zero)
					id_getPointMarker = JNIEnv.GetMethodID (class_ref, "getPointMarker", "()Lcom/scichart/charting/visuals/pointmarkers/IPointMarker;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.PointMarkers.IPointMarker> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPointMarker), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPointMarker", "(Lcom/scichart/charting/visuals/pointmarkers/IPointMarker;)V", "")]
			set {
				if (id_setPointMarker_Lcom_scichart_charting_visuals_pointmarkers_IPointMarker_ == IntPtr.Zero)
					id_setPointMarker_Lcom_scichart_charting_visuals_pointmarkers_IPointMarker_ = JNIEnv.GetMethodID (class_ref, "setPointMarker", "(Lcom/scichart/charting/visuals/pointmarkers/IPointMarker;)V");
				// One JValue holds the marker's handle; nothing needs cleaning up after the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPointMarker_Lcom_scichart_charting_visuals_pointmarkers_IPointMarker_, __args);
			}
		}

		/// <summary>
		/// Cached ID of getRenderPassDataLock.
		/// </summary>
		static IntPtr id_getRenderPassDataLock;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getRenderPassDataLock' and count(parameter)=0]"
		public global::SciChart.Charting.Utility.IReadWriteLock RenderPassDataLock {
			// Like DataSeriesLock, each read is a JNI round trip, so keep one returned instance
			// across lock and unlock calls.
			[global::Android.Runtime.Register ("getRenderPassDataLock", "()Lcom/scichart/charting/utility/IReadWriteLock;", "")]
			get {
				if (id_getRenderPassDataLock == IntPtr.Zero)
					id_getRenderPassDataLock = JNIEnv.GetMethodID (class_ref, "getRenderPassDataLock", "()Lcom/scichart/charting/utility/IReadWriteLock;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IReadWriteLock> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRenderPassDataLock), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getRenderPassDataTransformation.
		/// </summary>
		static IntPtr id_getRenderPassDataTransformation;
		/// <summary>
		/// Cached ID of setRenderPassDataTransformation.
		/// </summary>
		static IntPtr id_setRenderPassDataTransformation_Lcom_scichart_charting_visuals_renderableSeries_transformation_IRenderPassDataTransformation_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getRenderPassDataTransformation' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setRenderPassDataTransformation' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.transformation.IRenderPassDataTransformation']]"
		public unsafe global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation RenderPassDataTransformation {
			// The returned object is exposed through the IRenderPassDataTransformation interface
			// named in the property type.
			[global::Android.Runtime.Register ("getRenderPassDataTransformation", "()Lcom/scichart/charting/visuals/renderableSeries/transformation/IRenderPassDataTransformation;", "")]
			get {
				if (id_getRenderPassDataTransformation == IntPtr.Zero)
					id_getRenderPassDataTransformation = JNIEnv.GetMethodID (class_ref, "getRenderPassDataTransformation", "()Lcom/scichart/charting/visuals/renderableSeries/transformation/IRenderPassDataTransformation;");
				return global::Java.Lang.Object.GetObject<global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRenderPassDataTransformation), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setRenderPassDataTransformation", "(Lcom/scichart/charting/visuals/renderableSeries/transformation/IRenderPassDataTransformation;)V", "")]
			set {
				if (id_setRenderPassDataTransformation_Lcom_scichart_charting_visuals_renderableSeries_transformation_IRenderPassDataTransformation_ == IntPtr.Zero)
					id_setRenderPassDataTransformation_Lcom_scichart_charting_visuals_renderableSeries_transformation_IRenderPassDataTransformation_ = JNIEnv.GetMethodID (class_ref, "setRenderPassDataTransformation", "(Lcom/scichart/charting/visuals/renderableSeries/transformation/IRenderPassDataTransformation;)V");
				// Passes the transformation's Java handle straight to the Java setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setRenderPassDataTransformation_Lcom_scichart_charting_visuals_renderableSeries_transformation_IRenderPassDataTransformation_, __args);
			}
		}

		/// <summary>
		/// Cached ID of getResamplingMode.
		/// </summary>
		static IntPtr id_getResamplingMode;
		/// <summary>
		/// Cached ID of setResamplingMode, used only on the virtual call path of the setter.
		/// </summary>
		static IntPtr id_setResamplingMode_Lcom_scichart_data_numerics_ResamplingMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getResamplingMode' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setResamplingMode' and count(parameter)=1 and parameter[1][@type='com.scichart.data.numerics.ResamplingMode']]"
		public unsafe global::SciChart.Data.Numerics.ResamplingMode ResamplingMode {
			// The getter dispatches virtually with no threshold check, so a Java-side override of
			// getResamplingMode answers it.
			[global::Android.Runtime.Register ("getResamplingMode", "()Lcom/scichart/data/numerics/ResamplingMode;", "")]
			get {
				if (id_getResamplingMode == IntPtr.Zero)
					id_getResamplingMode = JNIEnv.GetMethodID (class_ref, "getResamplingMode", "()Lcom/scichart/data/numerics/ResamplingMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Numerics.ResamplingMode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getResamplingMode), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setResamplingMode", "(Lcom/scichart/data/numerics/ResamplingMode;)V", "GetSetResamplingMode_Lcom_scichart_data_numerics_ResamplingMode_Handler")]
			set {
				if (id_setResamplingMode_Lcom_scichart_data_numerics_ResamplingMode_ == IntPtr.Zero)
					id_setResamplingMode_Lcom_scichart_data_numerics_ResamplingMode_ = JNIEnv.GetMethodID (class_ref, "setResamplingMode", "(Lcom/scichart/data/numerics/ResamplingMode;)V");
				// Unlike the getter, the setter checks the runtime type before calling.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// For an instance whose type is exactly ThresholdType, the call is virtual. For a
				// managed subclass, the Java base setter is called nonvirtually with a method ID
				// looked up on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setResamplingMode_Lcom_scichart_data_numerics_ResamplingMode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResamplingMode", "(Lcom/scichart/data/numerics/ResamplingMode;)V"), __args);
			}
		}

		/// <summary>
		/// Static delegate for the getSeriesColor callback, created once on demand.
		/// </summary>
		static Delegate cb_getSeriesColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of SeriesColor, which lets a managed
		/// override supply the colour Java asks for.
		/// </summary>
		static Delegate GetGetSeriesColorHandler ()
		{
			if (cb_getSeriesColor == null)
				cb_getSeriesColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSeriesColor);
			return cb_getSeriesColor;
		}

		/// <summary>
		/// Entry point from Java. The int result goes back to Java unchanged, with no conversion.
		/// </summary>
		static int n_GetSeriesColor (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a subclass's override supplies the value.
			return __this.SeriesColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getSeriesColor for the virtual path.
		/// </summary>
		static IntPtr id_getSeriesColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getSeriesColor' and count(parameter)=0]"
		public virtual unsafe int SeriesColor {
			// Virtual in managed code and registered with a handler, so it can be overridden from
			// either side.
			[global::Android.Runtime.Register ("getSeriesColor", "()I", "GetGetSeriesColorHandler")]
			get {
				if (id_getSeriesColor == IntPtr.Zero)
					id_getSeriesColor = JNIEnv.GetMethodID (class_ref, "getSeriesColor", "()I");

				// Threshold dispatch as in IsValidForDrawing. A subclass override that reads
				// base.SeriesColor gets the Java base value through the nonvirtual call instead of
				// recursing.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getSeriesColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSeriesColor", "()I"));
			}
		}

		/// <summary>
		/// Cached ID of getSeriesInfoProvider.
		/// </summary>
		static IntPtr id_getSeriesInfoProvider;
		/// <summary>
		/// Cached ID of setSeriesInfoProvider.
		/// </summary>
		static IntPtr id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_ISeriesInfoProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getSeriesInfoProvider' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setSeriesInfoProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.ISeriesInfoProvider']]"
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.HitTest.ISeriesInfoProvider SeriesInfoProvider {
			// Wraps the Java series info provider and releases its local reference.
			[global::Android.Runtime.Register ("getSeriesInfoProvider", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/ISeriesInfoProvider;", "")]
			get {
				if (id_getSeriesInfoProvider == IntPtr.Zero)
					id_getSeriesInfoProvider = JNIEnv.GetMethodID (class_ref, "getSeriesInfoProvider", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/ISeriesInfoProvider;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.ISeriesInfoProvider> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSeriesInfoProvider), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSeriesInfoProvider", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/ISeriesInfoProvider;)V", "")]
			set {
				if (id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_ISeriesInfoProvider_ == IntPtr.Zero)
					id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_ISeriesInfoProvider_ = JNIEnv.GetMethodID (class_ref, "setSeriesInfoProvider", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/ISeriesInfoProvider;)V");
				// The provider's handle is passed by value in a JValue; no cleanup follows.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_ISeriesInfoProvider_, __args);
			}
		}

		/// <summary>
		/// Cached ID of getStrokeStyle.
		/// </summary>
		static IntPtr id_getStrokeStyle;
		/// <summary>
		/// Cached ID of setStrokeStyle, whose parameter is a PenStyle object.
		/// </summary>
		static IntPtr id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getStrokeStyle' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setStrokeStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.drawing.common.PenStyle']]"
		public unsafe global::SciChart.Drawing.Common.PenStyle StrokeStyle {
			// Goes through Java getStrokeStyle rather than reading StrokeStyleProperty directly.
			[global::Android.Runtime.Register ("getStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getStrokeStyle == IntPtr.Zero)
					id_getStrokeStyle = JNIEnv.GetMethodID (class_ref, "getStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStrokeStyle), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setStrokeStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
			set {
				if (id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
					id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setStrokeStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
				// A PenStyle handle in a single slot; no temporary reference is created.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setStrokeStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
			}
		}

		/// <summary>
		/// Cached ID of getXAxis.
		/// </summary>
		static IntPtr id_getXAxis;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getXAxis' and count(parameter)=0]"
		public global::SciChart.Charting.Visuals.Axes.IAxis XAxis {
			// A read-only wrapper. The axis object comes from Java, and this class offers no way
			// to set it directly.
			[global::Android.Runtime.Register ("getXAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;", "")]
			get {
				if (id_getXAxis == IntPtr.Zero)
					id_getXAxis = JNIEnv.GetMethodID (class_ref, "getXAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getXAxis), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getXAxisId.
		/// </summary>
		static IntPtr id_getXAxisId;
		/// <summary>
		/// Cached ID of setXAxisId; the suffix encodes its single String parameter.
		/// </summary>
		static IntPtr id_setXAxisId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getXAxisId' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setXAxisId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string XAxisId {
			[global::Android.Runtime.Register ("getXAxisId", "()Ljava/lang/String;", "")]
			get {
				if (id_getXAxisId == IntPtr.Zero)
					id_getXAxisId = JNIEnv.GetMethodID (class_ref, "getXAxisId", "()Ljava/lang/String;");
				// GetString converts the returned Java string to a managed string and frees the
				// local reference through TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getXAxisId), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setXAxisId", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setXAxisId_Ljava_lang_String_ == IntPtr.Zero)
					id_setXAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setXAxisId", "(Ljava/lang/String;)V");
				// NewString makes a temporary Java copy of the managed string as a local
				// reference. That reference must be freed, unlike the object handles passed by the
				// other setters.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The argument array is declared inside the try block because it only needs to
					// exist for the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setXAxisId_Ljava_lang_String_, __args);
				} finally {
					// Runs in finally, so the temporary Java string is released even if setXAxisId
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static delegate for the getXRange callback, created once and kept for reuse.
		/// </summary>
		static Delegate cb_getXRange;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of XRange, so Java's call can reach a managed override.
		/// </summary>
		static Delegate GetGetXRangeHandler ()
		{
			if (cb_getXRange == null)
				cb_getXRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXRange);
			return cb_getXRange;
		}

		/// <summary>
		/// Entry point from Java. The this reference is borrowed, hence DoNotTransfer.
		/// </summary>
		static IntPtr n_GetXRange (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The range object is returned to Java as a fresh local reference, which becomes the
			// Java method's return value, so it is not deleted here.
			return JNIEnv.ToLocalJniHandle (__this.XRange);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getXRange for the virtual path.
		/// </summary>
		static IntPtr id_getXRange;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getXRange' and count(parameter)=0]"
		public virtual unsafe global::SciChart.Data.Model.IRange XRange {
			// Overridable from both sides through the handler named in this attribute.
			[global::Android.Runtime.Register ("getXRange", "()Lcom/scichart/data/model/IRange;", "GetGetXRangeHandler")]
			get {
				if (id_getXRange == IntPtr.Zero)
					id_getXRange = JNIEnv.GetMethodID (class_ref, "getXRange", "()Lcom/scichart/data/model/IRange;");

				// Example: a subclass override that adjusts base.XRange reaches the nonvirtual
				// branch because GetType() is the subclass. The Java base implementation then runs
				// once and its result is wrapped, without looping back through the override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getXRange), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXRange", "()Lcom/scichart/data/model/IRange;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getYAxis.
		/// </summary>
		static IntPtr id_getYAxis;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getYAxis' and count(parameter)=0]"
		public global::SciChart.Charting.Visuals.Axes.IAxis YAxis {
			// A read-only Y-axis wrapper, the counterpart of XAxis.
			[global::Android.Runtime.Register ("getYAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;", "")]
			get {
				if (id_getYAxis == IntPtr.Zero)
					id_getYAxis = JNIEnv.GetMethodID (class_ref, "getYAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getYAxis), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of getYAxisId.
		/// </summary>
		static IntPtr id_getYAxisId;
		/// <summary>
		/// Cached ID of setYAxisId.
		/// </summary>
		static IntPtr id_setYAxisId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getYAxisId' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setYAxisId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string YAxisId {
			[global::Android.Runtime.Register ("getYAxisId", "()Ljava/lang/String;", "")]
			get {
				if (id_getYAxisId == IntPtr.Zero)
					id_getYAxisId = JNIEnv.GetMethodID (class_ref, "getYAxisId", "()Ljava/lang/String;");
				// Converts the Java string to a managed string and frees the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getYAxisId), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setYAxisId", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setYAxisId_Ljava_lang_String_ == IntPtr.Zero)
					id_setYAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setYAxisId", "(Ljava/lang/String;)V");
				// A temporary Java string for the call, released in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setYAxisId_Ljava_lang_String_, __args);
				} finally {
					// Freed even when the call throws, as in the XAxisId setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of getZeroLineY.
		/// </summary>
		static IntPtr id_getZeroLineY;
		/// <summary>
		/// Cached ID of setZeroLineY; D is the JNI code for a double parameter.
		/// </summary>
		static IntPtr id_setZeroLineY_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getZeroLineY' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setZeroLineY' and count(parameter)=1 and parameter[1][@type='double']]"
		public unsafe double ZeroLineY {
			[global::Android.Runtime.Register ("getZeroLineY", "()D", "")]
			get {
				if (id_getZeroLineY == IntPtr.Zero)
					id_getZeroLineY = JNIEnv.GetMethodID (class_ref, "getZeroLineY", "()D");
				// The double comes back unchanged as a Java double, with no rounding or
				// conversion.
				return JNIEnv.CallDoubleMethod (((global::Java.Lang.Object) this).Handle, id_getZeroLineY);
			}
			[global::Android.Runtime.Register ("setZeroLineY", "(D)V", "")]
			set {
				if (id_setZeroLineY_D == IntPtr.Zero)
					id_setZeroLineY_D = JNIEnv.GetMethodID (class_ref, "setZeroLineY", "(D)V");
				// The double is packed into a JValue; primitives need no cleanup.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setZeroLineY_D, __args);
			}
		}

		/// <summary>
		/// Static delegate for the applyThemeProvider callback.
		/// </summary>
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of ApplyThemeProvider, so Java can call a managed
		/// override with the theme provider.
		/// </summary>
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Entry point from Java with two borrowed references: the series and the theme provider.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the argument reference belongs to the Java caller and must
			// not be released here.
			global::SciChart.Charting.Themes.IThemeProvider p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override applies the theme first and can
			// call base to reach Java.
			__this.ApplyThemeProvider (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual call path of ApplyThemeProvider.
		/// </summary>
		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
		[global::Android.Runtime.Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			// Resolves the method ID on first use, before the argument array is built.
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			// A subclass instance calls the Java base nonvirtually, so an override that calls
			// base.ApplyThemeProvider runs the Java logic once and does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		/// <summary>
		/// Static delegate for the disposeCachedData callback.
		/// </summary>
		static Delegate cb_disposeCachedData;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of DisposeCachedData, which binds Java's
		/// call to a managed override.
		/// </summary>
		static Delegate GetDisposeCachedDataHandler ()
		{
			if (cb_disposeCachedData == null)
				cb_disposeCachedData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisposeCachedData);
			return cb_disposeCachedData;
		}

		/// <summary>
		/// Entry point from Java; the borrowed this reference is resolved to its managed object.
		/// </summary>
		static void n_DisposeCachedData (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the protected virtual method, so a subclass can release its own cached state
			// and then call base.
			__this.DisposeCachedData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of DisposeCachedData.
		/// </summary>
		static IntPtr id_disposeCachedData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='disposeCachedData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disposeCachedData", "()V", "GetDisposeCachedDataHandler")]
		protected virtual void DisposeCachedData ()
		{
			// Lazy lookup of the method ID, as in the other overridable members.
			if (id_disposeCachedData == IntPtr.Zero)
				id_disposeCachedData = JNIEnv.GetMethodID (class_ref, "disposeCachedData", "()V");

			// The threshold choice makes base.DisposeCachedData from a subclass run the Java base
			// method directly rather than coming back to the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_disposeCachedData);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disposeCachedData", "()V"));
		}

		/// <summary>
		/// Cached ID of drawPointMarkers. The name repeats the four parameter types of the
		/// signature.
		/// </summary>
		static IntPtr id_drawPointMarkers_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='drawPointMarkers' and count(parameter)=4 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[3][@type='com.scichart.core.model.FloatValues'] and parameter[4][@type='com.scichart.core.model.FloatValues']]"
		[global::Android.Runtime.Register ("drawPointMarkers", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V", "")]
		protected unsafe void DrawPointMarkers (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Core.Model.FloatValues xCoords, global::SciChart.Core.Model.FloatValues yCoords)
		{
			// This method is protected and not virtual, with no callback handler. Subclasses can
			// call it but cannot override it from managed code.
			if (id_drawPointMarkers_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_drawPointMarkers_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID (class_ref, "drawPointMarkers", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V");
			// The four arguments follow the Java signature order. Swapping xCoords and yCoords
			// would still compile and would hand the Java method the coordinates in the wrong
			// roles.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			__args [2] = new JValue (xCoords);
			__args [3] = new JValue (yCoords);
			// A virtual Java call, so a Java-side override of drawPointMarkers runs if one exists.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_drawPointMarkers_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_, __args);
		}

		/// <summary>
		/// Static delegate for the getYRange callback, which takes a coordinate calculator and a
		/// boolean.
		/// </summary>
		static Delegate cb_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetYRange, so a managed override can answer Java's
		/// getYRange.
		/// </summary>
		static Delegate GetGetYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ZHandler ()
		{
			if (cb_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z == null)
				cb_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z);
			return cb_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;
		}

		/// <summary>
		/// Entry point from Java. getPositiveRange arrives already as a managed bool, while the
		/// calculator arrives as a raw reference to wrap.
		/// </summary>
		static IntPtr n_GetYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_xCoordCalc, bool getPositiveRange)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The calculator reference is borrowed from the caller, hence DoNotTransfer.
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_xCoordCalc, JniHandleOwnership.DoNotTransfer);
			// The range produced by the managed method goes back as a new local reference that
			// Java takes as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetYRange (p0, getPositiveRange));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of GetYRange.
		/// </summary>
		static IntPtr id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getYRange' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("getYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;", "GetGetYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ZHandler")]
		public virtual unsafe global::SciChart.Data.Model.IRange GetYRange (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordCalc, bool getPositiveRange)
		{
			// The method ID is resolved before the arguments are packed, so a failed lookup
			// happens before any JNI call.
			if (id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z == IntPtr.Zero)
				id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z = JNIEnv.GetMethodID (class_ref, "getYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (xCoordCalc);
			// The boolean argument is passed through unchanged to Java.
			__args [1] = new JValue (getPositiveRange);
			global::SciChart.Data.Model.IRange __ret;
			// Threshold dispatch: a subclass override calling base.GetYRange reaches the Java base
			// implementation nonvirtually. The result is wrapped and its local reference released
			// in both branches.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Static delegate for the getYZeroCoord callback.
		/// </summary>
		static Delegate cb_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of GetYZeroCoord.
		/// </summary>
		static Delegate GetGetYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler ()
		{
			if (cb_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == null)
				cb_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float>) n_GetYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_);
			return cb_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		}

		/// <summary>
		/// Entry point from Java; the calculator reference is borrowed.
		/// </summary>
		static float n_GetYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yCoordCalc)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_yCoordCalc, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's float straight to Java.
			return __this.GetYZeroCoord (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of GetYZeroCoord.
		/// </summary>
		static IntPtr id_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='getYZeroCoord' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator']]"
		[global::Android.Runtime.Register ("getYZeroCoord", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)F", "GetGetYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
		protected virtual unsafe float GetYZeroCoord (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator yCoordCalc)
		{
			// Resolved on first use and shared by every instance.
			if (id_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == IntPtr.Zero)
				id_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNIEnv.GetMethodID (class_ref, "getYZeroCoord", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)F");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yCoordCalc);
			float __ret;
			// For a subclass instance, the Java base implementation runs nonvirtually, so an
			// override that calls base gets the Java value without recursing.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_getYZeroCoord_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_, __args);
			else
				__ret = JNIEnv.CallNonvirtualFloatMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYZeroCoord", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)F"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached ID of the three-argument hitTest, whose signature ends in FF for two floats.
		/// </summary>
		static IntPtr id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='hitTest' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.HitTestInfo'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register ("hitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;FF)V", "")]
		public unsafe void HitTest (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestResult, float x, float y)
		{
			// The call returns nothing, so any result must come back through the hitTestResult
			// object the caller passes in.
			if (id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF == IntPtr.Zero)
				id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF = JNIEnv.GetMethodID (class_ref, "hitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;FF)V");
			// Argument order is result holder, x and y, matching the signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (hitTestResult);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			// Not overridable from managed code; the Java call dispatches virtually.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF, __args);
		}

		/// <summary>
		/// Cached ID of the four-argument hitTest overload, whose signature ends in FFF; it needs
		/// its own ID because the signature differs.
		/// </summary>
		static IntPtr id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='hitTest' and count(parameter)=4 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.HitTestInfo'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[global::Android.Runtime.Register ("hitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;FFF)V", "")]
		public unsafe void HitTest (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestResult, float x, float y, float hitTestRadius)
		{
			// Same as the overload above, with an extra hitTestRadius float passed after y.
			if (id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FFF == IntPtr.Zero)
				id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FFF = JNIEnv.GetMethodID (class_ref, "hitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;FFF)V");
			// A four-slot argument array: result holder, x, y and radius, in signature order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (hitTestResult);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			__args [3] = new JValue (hitTestRadius);
			// Returns nothing; results can come back only through the passed hitTestResult object.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FFF, __args);
		}

		/// <summary>
		/// Static delegate for the internalDraw callback, through which Java reaches the managed
		/// drawing code.
		/// </summary>
		static Delegate cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the abstract InternalDraw, so every concrete
		/// subclass's implementation is reachable from Java.
		/// </summary>
		static Delegate GetInternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler ()
		{
			if (cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == null)
				cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_);
			return cb_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		}

		/// <summary>
		/// Entry point from Java. All three arguments are borrowed references and are wrapped with
		/// DoNotTransfer.
		/// </summary>
		static void n_InternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_assetManager, IntPtr native_renderPassData)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IRenderContext2D p0 = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IAssetManager2D p1 = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData p2 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (native_renderPassData, JniHandleOwnership.DoNotTransfer);
			// InternalDraw is abstract, so this call lands in a subclass's implementation. There
			// is no Java base to fall back to from managed code.
			__this.InternalDraw (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='internalDraw' and count(parameter)=3 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[3][@type='com.scichart.charting.visuals.renderableSeries.data.ISeriesRenderPassData']]"
		[global::Android.Runtime.Register ("internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V", "GetInternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler")]
		protected abstract void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData);

		/// <summary>
		/// Static delegate for the internalUpdate callback.
		/// </summary>
		static Delegate cb_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of InternalUpdate.
		/// </summary>
		static Delegate GetInternalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_Handler ()
		{
			if (cb_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == null)
				cb_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InternalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_);
			return cb_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		}

		/// <summary>
		/// Entry point from Java with borrowed references for the series, the asset manager and the
		/// state.
		/// </summary>
		static void n_InternalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetManager2D, IntPtr native_renderPassState)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IAssetManager2D p0 = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager2D, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Rendering.RenderPassState p1 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderPassState> (native_renderPassState, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override handles the update.
			__this.InternalUpdate (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of InternalUpdate.
		/// </summary>
		static IntPtr id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='internalUpdate' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[2][@type='com.scichart.charting.visuals.rendering.RenderPassState']]"
		[global::Android.Runtime.Register ("internalUpdate", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V", "GetInternalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_Handler")]
		protected virtual unsafe void InternalUpdate (global::SciChart.Drawing.Common.IAssetManager2D assetManager2D, global::SciChart.Charting.Visuals.Rendering.RenderPassState renderPassState)
		{
			// Lazy lookup of the method ID, shared by every instance.
			if (id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == IntPtr.Zero)
				id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNIEnv.GetMethodID (class_ref, "internalUpdate", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (assetManager2D);
			__args [1] = new JValue (renderPassState);
			// A subclass calling base.InternalUpdate reaches the Java base nonvirtually instead of
			// looping through its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "internalUpdate", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V"), __args);
		}

		/// <summary>
		/// Static delegate for the internalUpdateRenderPassData callback.
		/// </summary>
		static Delegate cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the abstract InternalUpdateRenderPassData, so Java
		/// reaches the subclass's implementation.
		/// </summary>
		static Delegate GetInternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_Handler ()
		{
			if (cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_ == null)
				cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_);
			return cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_;
		}

		/// <summary>
		/// Entry point from Java; each of the four arguments is a borrowed reference.
		/// </summary>
		static void n_InternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderPassDataToUpdate, IntPtr native_dataSeries, IntPtr native_resamplingMode, IntPtr native_factory)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (native_renderPassDataToUpdate, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Model.DataSeries.IDataSeries p1 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.IDataSeries> (native_dataSeries, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Numerics.ResamplingMode p2 = global::Java.Lang.Object.GetObject<global::SciChart.Data.Numerics.ResamplingMode> (native_resamplingMode, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory p3 = global::Java.Lang.Object.GetObject<global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory> (native_factory, JniHandleOwnership.DoNotTransfer);
			// The target is abstract, so a subclass must implement how the render pass data is
			// filled from the data series.
			__this.InternalUpdateRenderPassData (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='internalUpdateRenderPassData' and count(parameter)=4 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.data.ISeriesRenderPassData'] and parameter[2][@type='com.scichart.charting.model.dataSeries.IDataSeries'] and parameter[3][@type='com.scichart.data.numerics.ResamplingMode'] and parameter[4][@type='com.scichart.data.numerics.pointresamplers.IPointResamplerFactory']]"
		[global::Android.Runtime.Register ("internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V", "GetInternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_Handler")]
		protected abstract void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory);

		/// <summary>
		/// Static delegate for the invalidateElement callback.
		/// </summary>
		static Delegate cb_invalidateElement;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of InvalidateElement.
		/// </summary>
		static Delegate GetInvalidateElementHandler ()
		{
			if (cb_invalidateElement == null)
				cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
			return cb_invalidateElement;
		}

		/// <summary>
		/// Entry point from Java; resolves the managed object for the borrowed this reference.
		/// </summary>
		static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the overridden method, so a subclass override sees Java's invalidation
			// request.
			__this.InvalidateElement ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of InvalidateElement.
		/// </summary>
		static IntPtr id_invalidateElement;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='invalidateElement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
		public override void InvalidateElement ()
		{
			// Lazy lookup of the method ID.
			if (id_invalidateElement == IntPtr.Zero)
				id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");

			// Overrides the inherited member and uses the same threshold split, so
			// base.InvalidateElement from a subclass runs the Java base method once.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_invalidateElement);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateElement", "()V"));
		}

		/// <summary>
		/// Static delegate for the isOfValidType callback.
		/// </summary>
		static Delegate cb_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the abstract IsOfValidType.
		/// </summary>
		static Delegate GetIsOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_Handler ()
		{
			if (cb_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_ == null)
				cb_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_);
			return cb_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_;
		}

		/// <summary>
		/// Entry point from Java; the data series reference is borrowed from the caller.
		/// </summary>
		static bool n_IsOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSeries)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Model.DataSeries.IDataSeries p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.IDataSeries> (native_dataSeries, JniHandleOwnership.DoNotTransfer);
			// The target is abstract, so the subclass alone decides which data series types Java's
			// check accepts.
			return __this.IsOfValidType (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='isOfValidType' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.model.dataSeries.IDataSeries']]"
		[global::Android.Runtime.Register ("isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z", "GetIsOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_Handler")]
		protected abstract bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries);

		/// <summary>
		/// Static delegate for the isUpdateOfRenderPassDataRequired callback.
		/// </summary>
		static Delegate cb_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of IsUpdateOfRenderPassDataRequired.
		/// </summary>
		static Delegate GetIsUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_Handler ()
		{
			if (cb_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_ == null)
				cb_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_);
			return cb_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_;
		}

		/// <summary>
		/// Entry point from Java. The X and Y calculators and the size are all borrowed references.
		/// </summary>
		static bool n_IsUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xCoordCalc, IntPtr native_yCoordCalc, IntPtr native_viewportSize)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_xCoordCalc, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator p1 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_yCoordCalc, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Common.Size p2 = global::Java.Lang.Object.GetObject<global::SciChart.Core.Common.Size> (native_viewportSize, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override decides whether Java recomputes the
			// render pass data.
			return __this.IsUpdateOfRenderPassDataRequired (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of IsUpdateOfRenderPassDataRequired.
		/// </summary>
		static IntPtr id_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='isUpdateOfRenderPassDataRequired' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator'] and parameter[2][@type='com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator'] and parameter[3][@type='com.scichart.core.common.Size']]"
		[global::Android.Runtime.Register ("isUpdateOfRenderPassDataRequired", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Lcom/scichart/core/common/Size;)Z", "GetIsUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_Handler")]
		protected virtual unsafe bool IsUpdateOfRenderPassDataRequired (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordCalc, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator yCoordCalc, global::SciChart.Core.Common.Size viewportSize)
		{
			// Resolved once, then reused by every instance.
			if (id_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_ == IntPtr.Zero)
				id_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_ = JNIEnv.GetMethodID (class_ref, "isUpdateOfRenderPassDataRequired", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Lcom/scichart/core/common/Size;)Z");
			// Argument order is the X calculator, the Y calculator, then the viewport size;
			// swapping the two calculators would compile but reverse their roles in Java.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (xCoordCalc);
			__args [1] = new JValue (yCoordCalc);
			__args [2] = new JValue (viewportSize);
			bool __ret;
			// A subclass calling base reaches the Java base nonvirtually; the bool result is
			// returned unchanged either way.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isUpdateOfRenderPassDataRequired_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Lcom_scichart_core_common_Size_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUpdateOfRenderPassDataRequired", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Lcom/scichart/core/common/Size;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate for the onDataSeriesChanged callback, the observer hook declared by
		/// IDataSeriesObserver.
		/// </summary>
		static Delegate cb_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnDataSeriesChanged, so Java's notifications reach a
		/// managed override.
		/// </summary>
		static Delegate GetOnDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_IHandler ()
		{
			if (cb_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I == null)
				cb_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I);
			return cb_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I;
		}

		/// <summary>
		/// Entry point from Java. The data series reference is borrowed, and the int arrives as a
		/// plain value.
		/// </summary>
		static void n_OnDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSeries, int dataSeriesUpdate)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Model.DataSeries.IDataSeriesCore p0 = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.IDataSeriesCore> (native_dataSeries, JniHandleOwnership.DoNotTransfer);
			// Passes the update value through unchanged; this wrapper gives it no meaning of its
			// own.
			__this.OnDataSeriesChanged (p0, dataSeriesUpdate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of OnDataSeriesChanged.
		/// </summary>
		static IntPtr id_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='onDataSeriesChanged' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.model.dataSeries.IDataSeriesCore'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("onDataSeriesChanged", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesCore;I)V", "GetOnDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_IHandler")]
		public virtual unsafe void OnDataSeriesChanged (global::SciChart.Charting.Model.DataSeries.IDataSeriesCore dataSeries, int dataSeriesUpdate)
		{
			// Lazy lookup of the method ID.
			if (id_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I == IntPtr.Zero)
				id_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I = JNIEnv.GetMethodID (class_ref, "onDataSeriesChanged", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesCore;I)V");
			// The data series handle and the int go into two slots, in signature order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (dataSeries);
			__args [1] = new JValue (dataSeriesUpdate);
			// An override that calls base from a subclass reaches the Java base handler
			// nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDataSeriesChanged_Lcom_scichart_charting_model_dataSeries_IDataSeriesCore_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDataSeriesChanged", "(Lcom/scichart/charting/model/dataSeries/IDataSeriesCore;I)V"), __args);
		}

		/// <summary>
		/// Cached ID of onDraw.
		/// </summary>
		static IntPtr id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='onDraw' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D']]"
		[global::Android.Runtime.Register ("onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V", "")]
		public unsafe void OnDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager)
		{
			// Public and not overridable from managed code; drawing work that subclasses supply
			// goes through the abstract InternalDraw instead.
			if (id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ == IntPtr.Zero)
				id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V");
			// The render context and asset manager handles are passed in signature order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_, __args);
		}

		/// <summary>
		/// Static delegate for the onRenderSurfaceChanged callback.
		/// </summary>
		static Delegate cb_onRenderSurfaceChanged;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of OnRenderSurfaceChanged.
		/// </summary>
		static Delegate GetOnRenderSurfaceChangedHandler ()
		{
			if (cb_onRenderSurfaceChanged == null)
				cb_onRenderSurfaceChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderSurfaceChanged);
			return cb_onRenderSurfaceChanged;
		}

		/// <summary>
		/// Entry point from Java; the this reference is borrowed.
		/// </summary>
		static void n_OnRenderSurfaceChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override is notified first and can call
			// base.
			__this.OnRenderSurfaceChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of OnRenderSurfaceChanged.
		/// </summary>
		static IntPtr id_onRenderSurfaceChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='onRenderSurfaceChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onRenderSurfaceChanged", "()V", "GetOnRenderSurfaceChangedHandler")]
		public virtual void OnRenderSurfaceChanged ()
		{
			// Lazy lookup of the method ID.
			if (id_onRenderSurfaceChanged == IntPtr.Zero)
				id_onRenderSurfaceChanged = JNIEnv.GetMethodID (class_ref, "onRenderSurfaceChanged", "()V");

			// The same threshold split as the other virtual members keeps base calls from looping.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onRenderSurfaceChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRenderSurfaceChanged", "()V"));
		}

		/// <summary>
		/// Static delegate for the setClipRect callback.
		/// </summary>
		static Delegate cb_setClipRect_Landroid_graphics_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute of SetClipRect.
		/// </summary>
		static Delegate GetSetClipRect_Landroid_graphics_Rect_Handler ()
		{
			if (cb_setClipRect_Landroid_graphics_Rect_ == null)
				cb_setClipRect_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClipRect_Landroid_graphics_Rect_);
			return cb_setClipRect_Landroid_graphics_Rect_;
		}

		/// <summary>
		/// Entry point from Java. The Android Rect reference is borrowed and wrapped with
		/// DoNotTransfer.
		/// </summary>
		static void n_SetClipRect_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clipRect)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_clipRect, JniHandleOwnership.DoNotTransfer);
			// Calls the protected virtual method, so a subclass override receives the rectangle.
			__this.SetClipRect (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of SetClipRect.
		/// </summary>
		static IntPtr id_setClipRect_Landroid_graphics_Rect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='setClipRect' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[global::Android.Runtime.Register ("setClipRect", "(Landroid/graphics/Rect;)V", "GetSetClipRect_Landroid_graphics_Rect_Handler")]
		protected virtual unsafe void SetClipRect (global::Android.Graphics.Rect clipRect)
		{
			// Lazy lookup of the method ID.
			if (id_setClipRect_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_setClipRect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "setClipRect", "(Landroid/graphics/Rect;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (clipRect);
			// A subclass calling base.SetClipRect reaches the Java base nonvirtually with the same
			// Rect handle.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setClipRect_Landroid_graphics_Rect_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClipRect", "(Landroid/graphics/Rect;)V"), __args);
		}

		/// <summary>
		/// Cached ID of update.
		/// </summary>
		static IntPtr id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='update' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[2][@type='com.scichart.charting.visuals.rendering.RenderPassState']]"
		[global::Android.Runtime.Register ("update", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V", "")]
		public unsafe void Update (global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.Rendering.RenderPassState renderPassState)
		{
			// Public and not virtual, so it cannot be overridden from managed code. Update logic
			// that subclasses supply goes through InternalUpdate.
			if (id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == IntPtr.Zero)
				id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V");
			// The asset manager comes first and the render pass state second, as in the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (assetManager);
			__args [1] = new JValue (renderPassState);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_, __args);
		}

		/// <summary>
		/// Cached ID of updateRenderPassData.
		/// </summary>
		static IntPtr id_updateRenderPassData_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='updateRenderPassData' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxis'] and parameter[2][@type='com.scichart.charting.visuals.axes.IAxis'] and parameter[3][@type='com.scichart.charting.visuals.rendering.RenderPassState']]"
		[global::Android.Runtime.Register ("updateRenderPassData", "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V", "")]
		public unsafe void UpdateRenderPassData (global::SciChart.Charting.Visuals.Axes.IAxis xAxis, global::SciChart.Charting.Visuals.Axes.IAxis yAxis, global::SciChart.Charting.Visuals.Rendering.RenderPassState renderPassState)
		{
			// Not overridable from managed code; subclasses customise the data filling through
			// InternalUpdateRenderPassData.
			if (id_updateRenderPassData_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == IntPtr.Zero)
				id_updateRenderPassData_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNIEnv.GetMethodID (class_ref, "updateRenderPassData", "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V");
			// Argument order is the X axis, the Y axis, then the state; passing the axes in the
			// other order would compile but swap their roles.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (xAxis);
			__args [1] = new JValue (yAxis);
			__args [2] = new JValue (renderPassState);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateRenderPassData_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_rendering_RenderPassState_, __args);
		}

		/// <summary>
		/// Cached ID of verticalSliceHitTest.
		/// </summary>
		static IntPtr id_verticalSliceHitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='BaseRenderableSeries']/method[@name='verticalSliceHitTest' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.HitTestInfo'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register ("verticalSliceHitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;FF)V", "")]
		public unsafe void VerticalSliceHitTest (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestResult, float x, float y)
		{
			// Same shape as the three-argument HitTest but calls a different Java method; any
			// result comes back through hitTestResult.
			if (id_verticalSliceHitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF == IntPtr.Zero)
				id_verticalSliceHitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF = JNIEnv.GetMethodID (class_ref, "verticalSliceHitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;FF)V");
			// Slots follow the signature: result holder, then the x and y floats.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (hitTestResult);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_verticalSliceHitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_FF, __args);
		}

	}
}
