/*
 * Exposes a Java pie chart view to .NET through JNI. Each property and method looks up a Java
 * field or method ID once, keeps it in a static IntPtr, and then reads, writes or calls it on the
 * Java object held in Handle. Java calls into the overridable methods come back through static n_
 * functions. The Register attributes name Get…Handler methods that build and cache the delegates
 * for these functions, and each n_ function wraps its raw handles and calls the managed virtual
 * method. A constructor must set Handle before any other member is used, and the Rendered event is
 * built on top of SetRenderedListener.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals
{
	/// <include file = '../../../../../../../com/scichart/charting/visuals/SciPieChartSurface.xml' path='//class[@name="SciPieChartSurface"]/docs/*' />
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/SciPieChartSurface", DoNotGenerateAcw=true)]
	public class SciPieChartSurface : global::SciChart.Charting.Visuals.Layout.FrameViewContainer, global::SciChart.Charting.Visuals.ISciPieChartSurface, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Charting.Visuals.ISciChartSurfaceBase, global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder, global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IContextProvider, global::SciChart.Core.Framework.IInvalidatableElement, global::SciChart.Core.Framework.ICleanable, global::SciChart.Core.Framework.IView, global::SciChart.Core.Framework.IViewContainer, global::SciChart.Core.Framework.IHitTestable, global::SciChart.Core.Framework.ISuspendable, global::SciChart.Core.Utility.Touch.IPublishMotionEvents {
		/// <summary>
		/// Cached JNI field ID for holeRadiusProperty. It is zero until the first get or set looks
		/// it up. It is static because a field ID belongs to the Java class, so one lookup serves
		/// every instance.
		/// </summary>
		static IntPtr holeRadiusProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='holeRadiusProperty']"
		[Register ("holeRadiusProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat HoleRadiusProperty {
			get {
				// Lazy lookup. Touching class_ref here also resolves and caches the Java class on
				// the first access.
				if (holeRadiusProperty_jfieldId == IntPtr.Zero)
					holeRadiusProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "holeRadiusProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				// GetObjectField returns a JNI local reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, holeRadiusProperty_jfieldId);
				// TransferLocalRef gives the local reference to the managed wrapper, which
				// releases it. Without this, each read would leave a local reference behind in the
				// current JNI frame.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (holeRadiusProperty_jfieldId == IntPtr.Zero)
					holeRadiusProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "holeRadiusProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				// ToLocalJniHandle makes a fresh local reference to value's Java object, because
				// SetField needs a raw handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The field now holds its own reference to the Java object, so the temporary
					// local reference is no longer needed once this returns.
					JNIEnv.SetField (Handle, holeRadiusProperty_jfieldId, native_value);
				} finally {
					// This runs in finally so the local reference is freed even when SetField
					// throws. Repeated sets in a loop would otherwise fill the local reference
					// table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for holeRadiusSizingModeProperty. It is filled on first use by either
		/// accessor.
		/// </summary>
		static IntPtr holeRadiusSizingModeProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='holeRadiusSizingModeProperty']"
		[Register ("holeRadiusSizingModeProperty")]
		protected global::SciChart.Core.Framework.SmartProperty HoleRadiusSizingModeProperty {
			get {
				// The lookup is skipped once the ID is non-zero. Both the getter and the setter
				// write the same static, so whichever runs first does the lookup.
				if (holeRadiusSizingModeProperty_jfieldId == IntPtr.Zero)
					holeRadiusSizingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "holeRadiusSizingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The raw local reference is wrapped immediately on the next line. Nothing else
				// may keep it past this statement.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, holeRadiusSizingModeProperty_jfieldId);
				// Ownership of the local reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (holeRadiusSizingModeProperty_jfieldId == IntPtr.Zero)
					holeRadiusSizingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "holeRadiusSizingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// A temporary local reference for the value, released in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, holeRadiusSizingModeProperty_jfieldId, native_value);
				} finally {
					// Keeps the local reference count balanced whether or not SetField succeeds.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for invalidateElementListener. Its JNI type signature has to match the
		/// Java field exactly, or GetFieldID fails.
		/// </summary>
		static IntPtr invalidateElementListener_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='invalidateElementListener']"
		[Register ("invalidateElementListener")]
		protected global::SciChart.Core.Framework.InvalidatableElementCallback InvalidateElementListener {
			get {
				// First use resolves the ID against class_ref.
				if (invalidateElementListener_jfieldId == IntPtr.Zero)
					invalidateElementListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementListener", "Lcom/scichart/core/framework/InvalidatableElementCallback;");
				// The Java field value comes back as a local reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, invalidateElementListener_jfieldId);
				// The wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.InvalidatableElementCallback> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (invalidateElementListener_jfieldId == IntPtr.Zero)
					invalidateElementListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementListener", "Lcom/scichart/core/framework/InvalidatableElementCallback;");
				// Converts the managed callback to a local reference for SetField.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, invalidateElementListener_jfieldId, native_value);
				} finally {
					// Releases the temporary reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for invalidateLayoutListener.
		/// </summary>
		static IntPtr invalidateLayoutListener_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='invalidateLayoutListener']"
		[Register ("invalidateLayoutListener")]
		protected global::SciChart.Charting.Visuals.InvalidateSciPieChartSurfaceLayoutListener InvalidateLayoutListener {
			get {
				// The ID is looked up only once per process, while it is still zero.
				if (invalidateLayoutListener_jfieldId == IntPtr.Zero)
					invalidateLayoutListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateLayoutListener", "Lcom/scichart/charting/visuals/InvalidateSciPieChartSurfaceLayoutListener;");
				// Direct field read. No Java getter runs.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, invalidateLayoutListener_jfieldId);
				// Wraps the result and hands over the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.InvalidateSciPieChartSurfaceLayoutListener> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (invalidateLayoutListener_jfieldId == IntPtr.Zero)
					invalidateLayoutListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateLayoutListener", "Lcom/scichart/charting/visuals/InvalidateSciPieChartSurfaceLayoutListener;");
				// Temporary local reference for the new listener.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, invalidateLayoutListener_jfieldId, native_value);
				} finally {
					// The finally block releases it even on failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for requestLayoutRunnable. The '$' in its signature marks
		/// RequestLayoutRunnable as a class nested inside Dispatcher on the Java side.
		/// </summary>
		static IntPtr requestLayoutRunnable_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='requestLayoutRunnable']"
		[Register ("requestLayoutRunnable")]
		protected global::SciChart.Core.Utility.Dispatcher.RequestLayoutRunnable RequestLayoutRunnable {
			get {
				// Resolves the ID on first use.
				if (requestLayoutRunnable_jfieldId == IntPtr.Zero)
					requestLayoutRunnable_jfieldId = JNIEnv.GetFieldID (class_ref, "requestLayoutRunnable", "Lcom/scichart/core/utility/Dispatcher$RequestLayoutRunnable;");
				// Direct read of the field's current object.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, requestLayoutRunnable_jfieldId);
				// The wrapper owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Dispatcher.RequestLayoutRunnable> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (requestLayoutRunnable_jfieldId == IntPtr.Zero)
					requestLayoutRunnable_jfieldId = JNIEnv.GetFieldID (class_ref, "requestLayoutRunnable", "Lcom/scichart/core/utility/Dispatcher$RequestLayoutRunnable;");
				// Local reference for the value being stored.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, requestLayoutRunnable_jfieldId, native_value);
				} finally {
					// Freed in finally so an exception cannot leak it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for seriesSpacingModeProperty.
		/// </summary>
		static IntPtr seriesSpacingModeProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='seriesSpacingModeProperty']"
		[Register ("seriesSpacingModeProperty")]
		protected global::SciChart.Core.Framework.SmartProperty SeriesSpacingModeProperty {
			get {
				// The lookup only happens while the cached ID is zero.
				if (seriesSpacingModeProperty_jfieldId == IntPtr.Zero)
					seriesSpacingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesSpacingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// Reads the field as a local reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, seriesSpacingModeProperty_jfieldId);
				// Ownership passes to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (seriesSpacingModeProperty_jfieldId == IntPtr.Zero)
					seriesSpacingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesSpacingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// Temporary local reference for SetField.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, seriesSpacingModeProperty_jfieldId, native_value);
				} finally {
					// Always released, whether SetField returns or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for seriesSpacingProperty. It uses the SmartPropertyFloat signature,
		/// like holeRadiusProperty.
		/// </summary>
		static IntPtr seriesSpacingProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/field[@name='seriesSpacingProperty']"
		[Register ("seriesSpacingProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat SeriesSpacingProperty {
			get {
				// Lookup on first use only.
				if (seriesSpacingProperty_jfieldId == IntPtr.Zero)
					seriesSpacingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesSpacingProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				// Local reference to the field's current object.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, seriesSpacingProperty_jfieldId);
				// Handed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (__ret, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (seriesSpacingProperty_jfieldId == IntPtr.Zero)
					seriesSpacingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesSpacingProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				// Local reference made only for the duration of the set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, seriesSpacingProperty_jfieldId, native_value);
				} finally {
					// Released in finally.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the global reference to the Java class. JNIEnv.FindClass fills it through the ref
		/// parameter on the first call and reuses it after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID lookup in this class resolves against this class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Resolves the class by its JNI slash-separated name, not by the dotted Java name.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/SciPieChartSurface", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class where this wrapper's bindings stop. The virtual methods below use it for
		/// nonvirtual calls when the managed object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every virtual method. When the two match, no managed subclass
		/// is involved and a plain virtual Java call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SciPieChartSurface); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object. transfer says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected SciPieChartSurface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for the one-argument Java constructor. It is only used when the object
		/// being built is exactly SciPieChartSurface.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/constructor[@name='SciPieChartSurface' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SciPieChartSurface (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side built the object and is now creating its
			// managed peer. Making a second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				// JValue arguments live on the stack only for the duration of the JNI calls below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// For a managed subclass, the instance must be created from the subclass's own
				// Java peer type, found by GetType(). Using class_ref would build a plain
				// SciPieChartSurface, and Java would never reach the subclass's overrides.
				if (GetType () != typeof (SciPieChartSurface)) {
					// StartCreateInstance allocates the Java object without running its
					// constructor. SetHandle binds it first, so callbacks made during construction
					// can find this managed object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same signature and arguments.
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					// Stops here so the base-class path below does not create a second object.
					return;
				}

				// Lazy lookup of the constructor, named <init> in JNI.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// Same two-step creation, this time against the exact SciPieChartSurface class.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after the handle is registered.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for the (Context, AttributeSet) Java constructor.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/constructor[@name='SciPieChartSurface' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe SciPieChartSurface (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound, which is the case when the
			// constructor runs from a Java-side activation.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				// Two JNI arguments, in the order of the Java signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				// A subclass gets an instance of its own Java peer type, so that Java-side
				// overrides dispatch to managed code.
				if (GetType () != typeof (SciPieChartSurface)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction on the subclass path and returns early.
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Method ID lookup happens once, on the first direct construction.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				// Allocates and binds the Java object before its constructor runs.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Calls the Java constructor with context and attrs.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/constructor[@name='SciPieChartSurface' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe SciPieChartSurface (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			try {
				// Three slots: context, attrs, then the int.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				__args [2] = new JValue (defStyleAttr);
				// The subclass path, as in the other constructors.
				if (GetType () != typeof (SciPieChartSurface)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// Finishes construction using the runtime type's Java peer.
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Lazy constructor ID lookup.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
				// Allocation and handle binding come before construction.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java three-argument constructor.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method IDs for the ChartModifiers getter and setter. The two are cached separately,
		/// since each is looked up only on first use.
		/// </summary>
		static IntPtr id_getChartModifiers;
		static IntPtr id_setChartModifiers_Lcom_scichart_charting_model_PieChartModifierCollection_;
		/// <summary>
		/// Wraps Java getChartModifiers and setChartModifiers. The accessors always make a virtual
		/// Java call, and the C# property is not virtual, so a managed subclass cannot change this
		/// behaviour from .NET.
		/// </summary>
		public unsafe global::SciChart.Charting.Model.PieChartModifierCollection ChartModifiers {
			[Register ("getChartModifiers", "()Lcom/scichart/charting/model/PieChartModifierCollection;", "")]
			get {
				if (id_getChartModifiers == IntPtr.Zero)
					id_getChartModifiers = JNIEnv.GetMethodID (class_ref, "getChartModifiers", "()Lcom/scichart/charting/model/PieChartModifierCollection;");
				// The returned collection is a wrapper around the Java object, with ownership of
				// the local reference transferred.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.PieChartModifierCollection> (JNIEnv.CallObjectMethod  (Handle, id_getChartModifiers), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setChartModifiers", "(Lcom/scichart/charting/model/PieChartModifierCollection;)V", "")]
			set {
				if (id_setChartModifiers_Lcom_scichart_charting_model_PieChartModifierCollection_ == IntPtr.Zero)
					id_setChartModifiers_Lcom_scichart_charting_model_PieChartModifierCollection_ = JNIEnv.GetMethodID (class_ref, "setChartModifiers", "(Lcom/scichart/charting/model/PieChartModifierCollection;)V");
				// A single JValue carries the collection's Java reference to the setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setChartModifiers_Lcom_scichart_charting_model_PieChartModifierCollection_, __args);
			}
		}

		/// <summary>
		/// IDs for getHoleRadius and setHoleRadius. The F in the signature is a Java float.
		/// </summary>
		static IntPtr id_getHoleRadius;
		static IntPtr id_setHoleRadius_F;
		/// <summary>
		/// Goes through Java getHoleRadius and setHoleRadius, unlike the protected
		/// HoleRadiusProperty, which touches the field directly. Any checks or side effects in the
		/// Java setter apply only on this path.
		/// </summary>
		public unsafe float HoleRadius {
			[Register ("getHoleRadius", "()F", "")]
			get {
				if (id_getHoleRadius == IntPtr.Zero)
					id_getHoleRadius = JNIEnv.GetMethodID (class_ref, "getHoleRadius", "()F");
				// CallFloatMethod returns the primitive directly, so there is no reference to
				// manage.
				return JNIEnv.CallFloatMethod (Handle, id_getHoleRadius);
			}
			[Register ("setHoleRadius", "(F)V", "")]
			set {
				if (id_setHoleRadius_F == IntPtr.Zero)
					id_setHoleRadius_F = JNIEnv.GetMethodID (class_ref, "setHoleRadius", "(F)V");
				JValue* __args = stackalloc JValue [1];
				// The float travels as a JValue and maps onto Java float without conversion.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setHoleRadius_F, __args);
			}
		}

		/// <summary>
		/// IDs for the HoleRadiusSizingMode getter and setter.
		/// </summary>
		static IntPtr id_getHoleRadiusSizingMode;
		static IntPtr id_setHoleRadiusSizingMode_Lcom_scichart_charting_SizingMode_;
		/// <summary>
		/// Gets and sets a SizingMode object through Java methods.
		/// </summary>
		public unsafe global::SciChart.Charting.SizingMode HoleRadiusSizingMode {
			[Register ("getHoleRadiusSizingMode", "()Lcom/scichart/charting/SizingMode;", "")]
			get {
				if (id_getHoleRadiusSizingMode == IntPtr.Zero)
					id_getHoleRadiusSizingMode = JNIEnv.GetMethodID (class_ref, "getHoleRadiusSizingMode", "()Lcom/scichart/charting/SizingMode;");
				// The mode comes back as a wrapper over the Java object.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.SizingMode> (JNIEnv.CallObjectMethod  (Handle, id_getHoleRadiusSizingMode), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setHoleRadiusSizingMode", "(Lcom/scichart/charting/SizingMode;)V", "")]
			set {
				if (id_setHoleRadiusSizingMode_Lcom_scichart_charting_SizingMode_ == IntPtr.Zero)
					id_setHoleRadiusSizingMode_Lcom_scichart_charting_SizingMode_ = JNIEnv.GetMethodID (class_ref, "setHoleRadiusSizingMode", "(Lcom/scichart/charting/SizingMode;)V");
				JValue* __args = stackalloc JValue [1];
				// Passes the mode's Java reference as the single argument.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setHoleRadiusSizingMode_Lcom_scichart_charting_SizingMode_, __args);
			}
		}

		/// <summary>
		/// Method ID for getIsSuspended.
		/// </summary>
		static IntPtr id_getIsSuspended;
		/// <summary>
		/// Read-only. It reflects whatever the Java getIsSuspended reports, including between
		/// SuspendUpdates and ResumeUpdates.
		/// </summary>
		public bool IsSuspended {
			[Register ("getIsSuspended", "()Z", "")]
			get {
				if (id_getIsSuspended == IntPtr.Zero)
					id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
				// A Java boolean maps straight to the C# bool.
				return JNIEnv.CallBooleanMethod (Handle, id_getIsSuspended);
			}
		}

		/// <summary>
		/// Method ID for getModifierSurface.
		/// </summary>
		static IntPtr id_getModifierSurface;
		/// <summary>
		/// Read-only access to the Java surface object, wrapped as IChartModifierSurface.
		/// </summary>
		public global::SciChart.Charting.Visuals.IChartModifierSurface ModifierSurface {
			[Register ("getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;", "")]
			get {
				if (id_getModifierSurface == IntPtr.Zero)
					id_getModifierSurface = JNIEnv.GetMethodID (class_ref, "getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;");
				// The wrapper takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IChartModifierSurface> (JNIEnv.CallObjectMethod  (Handle, id_getModifierSurface), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// IDs for the RenderableSeries getter and setter.
		/// </summary>
		static IntPtr id_getRenderableSeries;
		static IntPtr id_setRenderableSeries_Lcom_scichart_charting_model_PieRenderableSeriesCollection_;
		/// <summary>
		/// Wraps Java getRenderableSeries and setRenderableSeries. The setter swaps in a whole
		/// collection rather than editing the current one.
		/// </summary>
		public unsafe global::SciChart.Charting.Model.PieRenderableSeriesCollection RenderableSeries {
			[Register ("getRenderableSeries", "()Lcom/scichart/charting/model/PieRenderableSeriesCollection;", "")]
			get {
				if (id_getRenderableSeries == IntPtr.Zero)
					id_getRenderableSeries = JNIEnv.GetMethodID (class_ref, "getRenderableSeries", "()Lcom/scichart/charting/model/PieRenderableSeriesCollection;");
				// Wraps the returned Java collection.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.PieRenderableSeriesCollection> (JNIEnv.CallObjectMethod  (Handle, id_getRenderableSeries), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setRenderableSeries", "(Lcom/scichart/charting/model/PieRenderableSeriesCollection;)V", "")]
			set {
				if (id_setRenderableSeries_Lcom_scichart_charting_model_PieRenderableSeriesCollection_ == IntPtr.Zero)
					id_setRenderableSeries_Lcom_scichart_charting_model_PieRenderableSeriesCollection_ = JNIEnv.GetMethodID (class_ref, "setRenderableSeries", "(Lcom/scichart/charting/model/PieRenderableSeriesCollection;)V");
				JValue* __args = stackalloc JValue [1];
				// The new collection's Java reference is passed to setRenderableSeries.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRenderableSeries_Lcom_scichart_charting_model_PieRenderableSeriesCollection_, __args);
			}
		}

		/// <summary>
		/// Method ID for getSelectedRenderableSeries.
		/// </summary>
		static IntPtr id_getSelectedRenderableSeries;
		/// <summary>
		/// Read-only. It has the same collection type as RenderableSeries but is fetched through
		/// its own Java getter.
		/// </summary>
		public global::SciChart.Charting.Model.PieRenderableSeriesCollection SelectedRenderableSeries {
			[Register ("getSelectedRenderableSeries", "()Lcom/scichart/charting/model/PieRenderableSeriesCollection;", "")]
			get {
				if (id_getSelectedRenderableSeries == IntPtr.Zero)
					id_getSelectedRenderableSeries = JNIEnv.GetMethodID (class_ref, "getSelectedRenderableSeries", "()Lcom/scichart/charting/model/PieRenderableSeriesCollection;");
				// Wraps the Java collection that getSelectedRenderableSeries returns.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.PieRenderableSeriesCollection> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedRenderableSeries), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// IDs for the SeriesSpacing float getter and setter.
		/// </summary>
		static IntPtr id_getSeriesSpacing;
		static IntPtr id_setSeriesSpacing_F;
		/// <summary>
		/// Reads and writes the spacing through Java methods rather than through
		/// SeriesSpacingProperty.
		/// </summary>
		public unsafe float SeriesSpacing {
			[Register ("getSeriesSpacing", "()F", "")]
			get {
				if (id_getSeriesSpacing == IntPtr.Zero)
					id_getSeriesSpacing = JNIEnv.GetMethodID (class_ref, "getSeriesSpacing", "()F");
				// Returns a primitive float, so there are no references to release.
				return JNIEnv.CallFloatMethod (Handle, id_getSeriesSpacing);
			}
			[Register ("setSeriesSpacing", "(F)V", "")]
			set {
				if (id_setSeriesSpacing_F == IntPtr.Zero)
					id_setSeriesSpacing_F = JNIEnv.GetMethodID (class_ref, "setSeriesSpacing", "(F)V");
				JValue* __args = stackalloc JValue [1];
				// The float is passed by value in a JValue.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSeriesSpacing_F, __args);
			}
		}

		/// <summary>
		/// IDs for the SeriesSpacingMode getter and setter.
		/// </summary>
		static IntPtr id_getSeriesSpacingMode;
		static IntPtr id_setSeriesSpacingMode_Lcom_scichart_charting_SizingMode_;
		/// <summary>
		/// Gets and sets a SizingMode, like HoleRadiusSizingMode, but through the separate Java
		/// methods for series spacing.
		/// </summary>
		public unsafe global::SciChart.Charting.SizingMode SeriesSpacingMode {
			[Register ("getSeriesSpacingMode", "()Lcom/scichart/charting/SizingMode;", "")]
			get {
				if (id_getSeriesSpacingMode == IntPtr.Zero)
					id_getSeriesSpacingMode = JNIEnv.GetMethodID (class_ref, "getSeriesSpacingMode", "()Lcom/scichart/charting/SizingMode;");
				// Wraps the returned mode.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.SizingMode> (JNIEnv.CallObjectMethod  (Handle, id_getSeriesSpacingMode), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setSeriesSpacingMode", "(Lcom/scichart/charting/SizingMode;)V", "")]
			set {
				if (id_setSeriesSpacingMode_Lcom_scichart_charting_SizingMode_ == IntPtr.Zero)
					id_setSeriesSpacingMode_Lcom_scichart_charting_SizingMode_ = JNIEnv.GetMethodID (class_ref, "setSeriesSpacingMode", "(Lcom/scichart/charting/SizingMode;)V");
				JValue* __args = stackalloc JValue [1];
				// Passes the mode's reference to setSeriesSpacingMode.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSeriesSpacingMode_Lcom_scichart_charting_SizingMode_, __args);
			}
		}

		/// <summary>
		/// Method ID for getServices.
		/// </summary>
		static IntPtr id_getServices;
		/// <summary>
		/// Read-only access to the Java service container, exposed through the IServiceProvider
		/// interface this class implements.
		/// </summary>
		public global::SciChart.Core.IServiceContainer Services {
			[Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "")]
			get {
				if (id_getServices == IntPtr.Zero)
					id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
				// Wraps the Java IServiceContainer result.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod  (Handle, id_getServices), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr id_getTheme;
		static IntPtr id_setTheme_I;
		/// <summary>
		/// Theme is an int passed to and from Java unchanged. Nothing here checks or translates its
		/// value.
		/// </summary>
		public unsafe int Theme {
			[Register ("getTheme", "()I", "")]
			get {
				if (id_getTheme == IntPtr.Zero)
					id_getTheme = JNIEnv.GetMethodID (class_ref, "getTheme", "()I");
				// CallIntMethod returns the Java int as is.
				return JNIEnv.CallIntMethod (Handle, id_getTheme);
			}
			[Register ("setTheme", "(I)V", "")]
			set {
				if (id_setTheme_I == IntPtr.Zero)
					id_setTheme_I = JNIEnv.GetMethodID (class_ref, "setTheme", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The int goes to setTheme as the single argument.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTheme_I, __args);
			}
		}

		/// <summary>
		/// Method ID for getUpdateSuspenderCount.
		/// </summary>
		static IntPtr id_getUpdateSuspenderCount;
		/// <summary>
		/// Returns the AtomicInteger object from Java getUpdateSuspenderCount, wrapped. The
		/// counter's meaning is defined on the Java side.
		/// </summary>
		public global::Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount {
			[Register ("getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;", "")]
			get {
				if (id_getUpdateSuspenderCount == IntPtr.Zero)
					id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
				// Wraps the returned AtomicInteger and takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed addMotionEventDispatcher callback. It stays null
		/// until the handler is first requested.
		/// </summary>
		static Delegate? cb_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
#pragma warning disable 0169
		/// <summary>
		/// Found by its name in the Register attribute on AddMotionEventDispatcher, not by direct
		/// calls. It creates the delegate once and returns the same one on later calls.
		/// </summary>
		static Delegate GetAddMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_Handler ()
		{
			if (cb_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ == null)
				cb_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_);
			return cb_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
		}

		/// <summary>
		/// Entry point when Java calls addMotionEventDispatcher on an object whose managed type
		/// overrides the method. It turns the raw handles into managed objects and calls the
		/// virtual method.
		/// </summary>
		static void n_AddMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dispatcher)
		{
			// DoNotTransfer because the Java caller still owns these references. The wrapper must
			// not release them.
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The dispatcher may be null, and it is passed on as is.
			global::SciChart.Core.Utility.Touch.IMotionEventDispatcher? dispatcher = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IMotionEventDispatcher> (native_dispatcher, JniHandleOwnership.DoNotTransfer);
			__this.AddMotionEventDispatcher (dispatcher);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for addMotionEventDispatcher. It is used only on the direct
		/// virtual-call path.
		/// </summary>
		static IntPtr id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='addMotionEventDispatcher' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.IMotionEventDispatcher']]"
		[Register ("addMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V", "GetAddMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_Handler")]
		public virtual unsafe void AddMotionEventDispatcher (global::SciChart.Core.Utility.Touch.IMotionEventDispatcher dispatcher)
		{
			if (id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ == IntPtr.Zero)
				id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ = JNIEnv.GetMethodID (class_ref, "addMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dispatcher);
			// When the runtime type is exactly this class, a normal virtual call is enough. For a
			// subclass, a nonvirtual call on ThresholdClass runs the Java base implementation. A
			// virtual call there would dispatch back into the managed override and recurse without
			// end.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the applyThemeProvider callback.
		/// </summary>
		static Delegate? cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute on ApplyThemeProvider. It builds the
		/// delegate once and caches it.
		/// </summary>
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Java-to-managed bridge for applyThemeProvider. It wraps the handles and calls the
		/// virtual method.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The theme provider may be null. The caller still owns the reference.
			global::SciChart.Charting.Themes.IThemeProvider? themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for applyThemeProvider, used on the exact-type path.
		/// </summary>
		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			// Exact type calls virtually. A subclass calls nonvirtually on ThresholdClass, so the
			// Java base method runs instead of re-entering the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the decrementSuspend callback.
		/// </summary>
		static Delegate? cb_decrementSuspend;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in DecrementSuspend's Register attribute. It creates the delegate on
		/// first request.
		/// </summary>
		static Delegate GetDecrementSuspendHandler ()
		{
			if (cb_decrementSuspend == null)
				cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
			return cb_decrementSuspend;
		}

		/// <summary>
		/// Bridge for decrementSuspend. It has no arguments beyond the object itself.
		/// </summary>
		static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object bound to the Java handle without taking ownership.
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DecrementSuspend ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for decrementSuspend.
		/// </summary>
		static IntPtr id_decrementSuspend;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='decrementSuspend' and count(parameter)=0]"
		[Register ("decrementSuspend", "()V", "GetDecrementSuspendHandler")]
		public virtual void DecrementSuspend ()
		{
			if (id_decrementSuspend == IntPtr.Zero)
				id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");
			// The same exact-type versus subclass dispatch as the other virtual methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_decrementSuspend);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrementSuspend", "()V"));
		}

		/// <summary>
		/// Cached delegate for the exportToBitmap callback. Its Func type returns an IntPtr because
		/// the Java caller expects a Bitmap reference back.
		/// </summary>
		static Delegate? cb_exportToBitmap;
#pragma warning disable 0169
		/// <summary>
		/// The handler named by ExportToBitmap's Register attribute.
		/// </summary>
		static Delegate GetExportToBitmapHandler ()
		{
			if (cb_exportToBitmap == null)
				cb_exportToBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExportToBitmap);
			return cb_exportToBitmap;
		}

		/// <summary>
		/// Bridge for exportToBitmap. It calls the managed method and converts the Bitmap back into
		/// a JNI reference for Java.
		/// </summary>
		static IntPtr n_ExportToBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference that the Java caller receives as its
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.ExportToBitmap ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for exportToBitmap.
		/// </summary>
		static IntPtr id_exportToBitmap;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='exportToBitmap' and count(parameter)=0]"
		[Register ("exportToBitmap", "()Landroid/graphics/Bitmap;", "GetExportToBitmapHandler")]
		public virtual global::Android.Graphics.Bitmap ExportToBitmap ()
		{
			if (id_exportToBitmap == IntPtr.Zero)
				id_exportToBitmap = JNIEnv.GetMethodID (class_ref, "exportToBitmap", "()Landroid/graphics/Bitmap;");
			// Exact type calls virtually. A subclass uses CallNonvirtualObjectMethod on
			// ThresholdClass to avoid calling back into its own override.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_exportToBitmap), JniHandleOwnership.TransferLocalRef)!;
			else
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exportToBitmap", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the invalidateElement callback.
		/// </summary>
		static Delegate? cb_invalidateElement;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in InvalidateElement's Register attribute.
		/// </summary>
		static Delegate GetInvalidateElementHandler ()
		{
			if (cb_invalidateElement == null)
				cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
			return cb_invalidateElement;
		}

		/// <summary>
		/// Bridge that runs the managed InvalidateElement when Java calls it on a subclassed
		/// object.
		/// </summary>
		static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of the handle.
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidateElement ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for invalidateElement.
		/// </summary>
		static IntPtr id_invalidateElement;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='invalidateElement' and count(parameter)=0]"
		[Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
		public virtual void InvalidateElement ()
		{
			if (id_invalidateElement == IntPtr.Zero)
				id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
			// Virtual call for the exact type, nonvirtual base call for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_invalidateElement);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateElement", "()V"));
		}

		/// <summary>
		/// Cached delegate for the invalidateLayout callback.
		/// </summary>
		static Delegate? cb_invalidateLayout;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in InvalidateLayout's Register attribute.
		/// </summary>
		static Delegate GetInvalidateLayoutHandler ()
		{
			if (cb_invalidateLayout == null)
				cb_invalidateLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateLayout);
			return cb_invalidateLayout;
		}

		/// <summary>
		/// Bridge for invalidateLayout calls from Java.
		/// </summary>
		static void n_InvalidateLayout (IntPtr jnienv, IntPtr native__this)
		{
			// Binds to the existing managed peer of the Java object.
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidateLayout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for invalidateLayout.
		/// </summary>
		static IntPtr id_invalidateLayout;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='invalidateLayout' and count(parameter)=0]"
		[Register ("invalidateLayout", "()V", "GetInvalidateLayoutHandler")]
		public virtual void InvalidateLayout ()
		{
			if (id_invalidateLayout == IntPtr.Zero)
				id_invalidateLayout = JNIEnv.GetMethodID (class_ref, "invalidateLayout", "()V");
			// Exact type goes virtual. A subclass calls the Java base implementation nonvirtually
			// to prevent recursion.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_invalidateLayout);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateLayout", "()V"));
		}

		/// <summary>
		/// Cached delegate for the onSciChartRendered callback.
		/// </summary>
		static Delegate? cb_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in OnSciChartRendered's Register attribute.
		/// </summary>
		static Delegate GetOnSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_Handler ()
		{
			if (cb_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ == null)
				cb_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_);
			return cb_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_;
		}

		/// <summary>
		/// Bridge for onSciChartRendered. It wraps the rendered message and passes it to the
		/// virtual method.
		/// </summary>
		static void n_OnSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderedMessage)
		{
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The message is treated as non-null here, unlike the nullable dispatcher and theme
			// provider arguments.
			global::SciChart.Charting.Visuals.PieChartRenderedMessage renderedMessage = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.PieChartRenderedMessage> (native_renderedMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSciChartRendered (renderedMessage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onSciChartRendered.
		/// </summary>
		static IntPtr id_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='onSciChartRendered' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.PieChartRenderedMessage']]"
		[Register ("onSciChartRendered", "(Lcom/scichart/charting/visuals/PieChartRenderedMessage;)V", "GetOnSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_Handler")]
		public virtual unsafe void OnSciChartRendered (global::SciChart.Charting.Visuals.PieChartRenderedMessage renderedMessage)
		{
			if (id_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ == IntPtr.Zero)
				id_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ = JNIEnv.GetMethodID (class_ref, "onSciChartRendered", "(Lcom/scichart/charting/visuals/PieChartRenderedMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (renderedMessage);
			// The same threshold check, so a subclass's base call reaches Java without looping
			// back.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onSciChartRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSciChartRendered", "(Lcom/scichart/charting/visuals/PieChartRenderedMessage;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the removeMotionEventDispatcher callback.
		/// </summary>
		static Delegate? cb_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in RemoveMotionEventDispatcher's Register attribute.
		/// </summary>
		static Delegate GetRemoveMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_Handler ()
		{
			if (cb_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ == null)
				cb_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_);
			return cb_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
		}

		/// <summary>
		/// Bridge for removeMotionEventDispatcher, the counterpart of the add bridge above.
		/// </summary>
		static void n_RemoveMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dispatcher)
		{
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The dispatcher may be null and is passed through unchanged.
			global::SciChart.Core.Utility.Touch.IMotionEventDispatcher? dispatcher = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IMotionEventDispatcher> (native_dispatcher, JniHandleOwnership.DoNotTransfer);
			__this.RemoveMotionEventDispatcher (dispatcher);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for removeMotionEventDispatcher.
		/// </summary>
		static IntPtr id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='removeMotionEventDispatcher' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.IMotionEventDispatcher']]"
		[Register ("removeMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V", "GetRemoveMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_Handler")]
		public virtual unsafe void RemoveMotionEventDispatcher (global::SciChart.Core.Utility.Touch.IMotionEventDispatcher dispatcher)
		{
			if (id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ == IntPtr.Zero)
				id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ = JNIEnv.GetMethodID (class_ref, "removeMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dispatcher);
			// Exact type calls virtually. A subclass calls the Java base nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the resumeUpdates callback.
		/// </summary>
		static Delegate? cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in ResumeUpdates' Register attribute.
		/// </summary>
		static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler ()
		{
			if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
				cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
			return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		}

		/// <summary>
		/// Bridge for resumeUpdates. It wraps the suspender handle and calls the virtual method.
		/// </summary>
		static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
		{
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The suspender is treated as non-null.
			global::SciChart.Core.Framework.IUpdateSuspender suspender = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (native_suspender, JniHandleOwnership.DoNotTransfer)!;
			__this.ResumeUpdates (suspender);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for resumeUpdates.
		/// </summary>
		static IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='resumeUpdates' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.IUpdateSuspender']]"
		[Register ("resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V", "GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler")]
		public virtual unsafe void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender suspender)
		{
			if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
				id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (suspender);
			// Virtual or nonvirtual dispatch, chosen by comparing the runtime type with
			// ThresholdType.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the setRenderedListener callback.
		/// </summary>
		static Delegate? cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in SetRenderedListener's Register attribute.
		/// </summary>
		static Delegate GetSetRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_Handler ()
		{
			if (cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_ == null)
				cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_);
			return cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_;
		}

		/// <summary>
		/// Bridge for setRenderedListener calls that arrive from Java.
		/// </summary>
		static void n_SetRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::SciChart.Charting.Visuals.SciPieChartSurface __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciPieChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is treated as non-null on this path, although the Rendered event's
			// remove accessor passes null through the managed method.
			global::SciChart.Charting.Visuals.ISciPieChartSurfaceRenderedListener listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciPieChartSurfaceRenderedListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRenderedListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setRenderedListener.
		/// </summary>
		static IntPtr id_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='setRenderedListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.ISciPieChartSurfaceRenderedListener']]"
		[Register ("setRenderedListener", "(Lcom/scichart/charting/visuals/ISciPieChartSurfaceRenderedListener;)V", "GetSetRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_Handler")]
		public virtual unsafe void SetRenderedListener (global::SciChart.Charting.Visuals.ISciPieChartSurfaceRenderedListener listener)
		{
			if (id_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_ == IntPtr.Zero)
				id_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_ = JNIEnv.GetMethodID (class_ref, "setRenderedListener", "(Lcom/scichart/charting/visuals/ISciPieChartSurfaceRenderedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// Exact type calls virtually. A subclass calls the Java base implementation
			// nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setRenderedListener_Lcom_scichart_charting_visuals_ISciPieChartSurfaceRenderedListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderedListener", "(Lcom/scichart/charting/visuals/ISciPieChartSurfaceRenderedListener;)V"), __args);
		}

		/// <summary>
		/// Method ID for suspendUpdates.
		/// </summary>
		static IntPtr id_suspendUpdates;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciPieChartSurface']/method[@name='suspendUpdates' and count(parameter)=0]"
		[Register ("suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;", "")]
		public global::SciChart.Core.Framework.IUpdateSuspender? SuspendUpdates ()
		{
			if (id_suspendUpdates == IntPtr.Zero)
				id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
			// The result is nullable here, unlike the other wrapped returns, which use the !
			// operator.
			return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod  (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0067, 0649
		/// <summary>
		/// Event layer over SetRenderedListener. Managed handlers are added to a single implementor
		/// object that is held weakly, instead of each handler being registered with Java
		/// separately.
		/// </summary>
		public event EventHandler<global::SciChart.Charting.Visuals.SciPieChartSurfaceRenderedEventArgs>? Rendered {
			add {
				// If the weak reference still points to a live implementor, the handler joins it.
				// Otherwise a new implementor is made by the factory method and passed to
				// SetRenderedListener.
				global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.ISciPieChartSurfaceRenderedListener, ISciPieChartSurfaceRenderedListenerImplementor>(
						ref weak_implementor_SetRenderedListener,
						__CreateISciPieChartSurfaceRenderedListenerImplementor,
						SetRenderedListener,
						__h => __h.Handler += value);
			}
			remove {
				// Detaches the handler. If __IsEmpty then reports no handlers left,
				// SetRenderedListener(null) is called to clear the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.ISciPieChartSurfaceRenderedListener, ISciPieChartSurfaceRenderedListenerImplementor>(
						ref weak_implementor_SetRenderedListener,
						ISciPieChartSurfaceRenderedListenerImplementor.__IsEmpty,
						__v => SetRenderedListener (null),
						__h => __h.Handler -= value);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// A weak reference to the current listener implementor, so this surface does not itself
		/// keep the implementor alive.
		/// </summary>
		System.WeakReference? weak_implementor_SetRenderedListener;
		/// <summary>
		/// Factory passed to EventHelper. It builds the implementor around this surface.
		/// </summary>
		ISciPieChartSurfaceRenderedListenerImplementor __CreateISciPieChartSurfaceRenderedListenerImplementor ()
		{
			return new ISciPieChartSurfaceRenderedListenerImplementor (this);
		}

		#region Explicit Interface Implementation
		/// <summary>
		/// Satisfies IView.Height by returning the view's own Height.
		/// </summary>
		int global::SciChart.Core.Framework.IView.Height {
			get { return this.Height; }
		}

		/// <summary>
		/// Satisfies IView.Width from the view's Width.
		/// </summary>
		int global::SciChart.Core.Framework.IView.Width {
			get { return this.Width; }
		}

		/// <summary>
		/// Satisfies IContextProvider.Context with the view's Android Context.
		/// </summary>
		global::Android.Content.Context global::SciChart.Core.Framework.IContextProvider.Context {
			get { return this.Context; }
		}
		#endregion
	}
}
