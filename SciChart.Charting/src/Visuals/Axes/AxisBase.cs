/*
 * Binds the Java axis class com.scichart.charting.visuals.axes.AxisBase to managed code: its
 * properties and methods forward through JNI to the Java object behind Handle, resolving each
 * field or method ID on first use into a static field that every instance then shares. Returned
 * Java objects are wrapped with GetObject, which takes over the local reference. For members whose
 * Register attribute names a connector, Java calls a static n_ method, which finds the managed
 * instance and runs the virtual member; that member calls Java nonvirtually on ThresholdClass when
 * the runtime type is a subclass. A constructor must create or attach the Java peer first, because
 * every member dereferences Handle.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using SciChart.Charting.LayoutManagers;
using SciChart.Charting.Numerics.CoordinateCalculators;
using SciChart.Charting.Themes;
using SciChart.Charting.Utility;
using SciChart.Charting.Visuals.Axes.RangeCalculators;
using SciChart.Charting.Visuals.Rendering;
using SciChart.Core.Framework;
using SciChart.Data.Model;
using SciChart.Drawing.Common;


namespace SciChart.Charting.Visuals.Axes
{
	/// <summary>
	/// Binds this managed type to the Java class at the registered path; DoNotGenerateAcw means no
	/// Java wrapper class is produced for AxisBase itself, so the binding relies on that Java class
	/// as it stands. The JavaTypeParameters attribute records the Java type parameter T, bounded by
	/// Comparable, which the managed type does not carry, so members that use T, such as HitTest,
	/// take Java.Lang.IComparable instead.
	/// </summary>
	[Register("com/scichart/charting/visuals/axes/AxisBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] {
		"T extends java.lang.Comparable<T>",
	})]
	public unsafe abstract class AxisBase : global::SciChart.Charting.Visuals.Axes.AxisCore, global::SciChart.Charting.Visuals.ISciChartSurfaceProvider, global::SciChart.Charting.Visuals.Axes.IAxis, global::SciChart.Charting.LayoutManagers.ILayoutable, global::SciChart.Charting.Visuals.IChartResizeListener, global::SciChart.Charting.Visuals.Axes.IAxisCore, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IAttachable, global::SciChart.Core.Framework.IInvalidatableElement, global::SciChart.Core.Framework.ISuspendable, global::SciChart.Charting.Visuals.Axes.IAxisGridLinesDrawable, global::SciChart.Charting.Visuals.Rendering.IRenderSurfaceChangedListener, global::SciChart.Charting.Visuals.Rendering.IUpdatable, global::SciChart.Core.Framework.IContextProvider, global::SciChart.Core.Framework.IHitTestable, global::SciChart.Drawing.Common.IDrawable {
		// This is a compile-time constant and is copied into any assembly that uses it. It is not
		// read from the Java field at run time.
		[Register ("DEFAULT_AXIS_ID")]
		public const string DefaultAxisId = "DefaultAxisId";
		// Cached JNI field ID for the static Java field; zero means it has not been looked up yet.
		// A field ID belongs to the class rather than to any object, so the first successful
		// lookup serves every later read for the rest of the process.
		static IntPtr DEFAULT_AXIS_TICK_LABEL_STYLE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='DEFAULT_AXIS_TICK_LABEL_STYLE']"
		[Register ("DEFAULT_AXIS_TICK_LABEL_STYLE")]
		public static global::SciChart.Charting.Visuals.Axes.AxisTickLabelStyle DefaultAxisTickLabelStyle {
			// Static access needs no instance Handle, so this works before any axis has been
			// constructed. If the Java field holds null, GetStaticObjectField returns a zero
			// reference and GetObject turns that into a null managed value.
			get {
				// A field ID of zero means it has not been looked up yet. Two threads racing here
				// both store the same ID, which is harmless.
				if (DEFAULT_AXIS_TICK_LABEL_STYLE_jfieldId == IntPtr.Zero)
					DEFAULT_AXIS_TICK_LABEL_STYLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_AXIS_TICK_LABEL_STYLE", "Lcom/scichart/charting/visuals/axes/AxisTickLabelStyle;");
				// The static Java field is read again on every access, not cached on the managed
				// side, so a change made by Java is always seen.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisTickLabelStyle> (JNIEnv.GetStaticObjectField (class_ref, DEFAULT_AXIS_TICK_LABEL_STYLE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// JNI field IDs belong to the class, not to an object, so this one static ID is used with
		// each instance's Handle. The descriptor string must match the Java field's declared type
		// exactly; a mismatch makes GetFieldID throw instead of returning an ID, and the cache
		// stays zero.
		static IntPtr autoFitMarginLabelsProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='autoFitMarginLabelsProperty']"
		[Register ("autoFitMarginLabelsProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyBoolean AutoFitMarginLabelsProperty {
			// Returns the Java object stored in the field, not a bool. No Java getter runs, so the
			// result is simply the field's current content, and a null field comes back as a null
			// managed value.
			get {
				if (autoFitMarginLabelsProperty_jfieldId == IntPtr.Zero)
					autoFitMarginLabelsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "autoFitMarginLabelsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				// The field holds an object, so each read returns a new local reference. The
				// wrapper takes that reference over through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, autoFitMarginLabelsProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// Writes the field directly with SetField, so no Java setter runs and no Java method
			// is told of the change. A null value stores null into the Java field, because the
			// handle made for null is zero.
			set {
				if (autoFitMarginLabelsProperty_jfieldId == IntPtr.Zero)
					autoFitMarginLabelsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "autoFitMarginLabelsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				// A temporary local reference is made for the value and always deleted in the
				// finally block, even when SetField fails. Repeated sets therefore do not pile up
				// in the local reference table.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, autoFitMarginLabelsProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Same lazy field-ID caching as the other protected properties. The descriptor names the
		// general SmartProperty type, so GetObject wraps whatever the field holds as
		// SmartProperty, even if the Java object is of a more specific class.
		static IntPtr axisTickLabelStyleProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='axisTickLabelStyleProperty']"
		[Register ("axisTickLabelStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty AxisTickLabelStyleProperty {
			get {
				if (axisTickLabelStyleProperty_jfieldId == IntPtr.Zero)
					axisTickLabelStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTickLabelStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// GetObject returns null when the field holds null; otherwise it may hand back a
				// managed peer already registered for that Java object rather than creating a new
				// wrapper, so two reads can yield the same managed instance.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, axisTickLabelStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (axisTickLabelStyleProperty_jfieldId == IntPtr.Zero)
					axisTickLabelStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTickLabelStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// ToLocalJniHandle makes a fresh local reference from the wrapper's Handle, or
				// gives zero for null. After SetField the Java field holds its own strong
				// reference, which is why the temporary local one can be deleted right away.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, axisTickLabelStyleProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for axisTitleGravityProperty, whose descriptor is SmartPropertyInteger. The
		// public AxisTitleGravity property below works on a plain int through Java getter and
		// setter calls instead of touching this object.
		static IntPtr axisTitleGravityProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='axisTitleGravityProperty']"
		[Register ("axisTitleGravityProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyInteger AxisTitleGravityProperty {
			get {
				if (axisTitleGravityProperty_jfieldId == IntPtr.Zero)
					axisTitleGravityProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitleGravityProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");
				// The wrapper type must match the descriptor; asking GetObject for
				// SmartPropertyInteger here lines up with the
				// Lcom/scichart/core/framework/SmartPropertyInteger; field type looked up above.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyInteger> (JNIEnv.GetObjectField (Handle, axisTitleGravityProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// As with the other object-typed setters, the temporary local reference is released in
			// finally while the Java field keeps the value alive through its own reference.
			set {
				if (axisTitleGravityProperty_jfieldId == IntPtr.Zero)
					axisTitleGravityProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitleGravityProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, axisTitleGravityProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for axisTitleOrientationProperty. The public AxisTitleOrientation property
		// exchanges an AxisTitleOrientation object through Java methods, while this accessor
		// exposes the field object itself.
		static IntPtr axisTitleOrientationProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='axisTitleOrientationProperty']"
		[Register ("axisTitleOrientationProperty")]
		protected global::SciChart.Core.Framework.SmartProperty AxisTitleOrientationProperty {
			get {
				if (axisTitleOrientationProperty_jfieldId == IntPtr.Zero)
					axisTitleOrientationProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitleOrientationProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, axisTitleOrientationProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (axisTitleOrientationProperty_jfieldId == IntPtr.Zero)
					axisTitleOrientationProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitleOrientationProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, axisTitleOrientationProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for axisTitlePlacementProperty, resolved lazily like the rest; reads and writes
		// through this property touch the field only and run no Java method.
		static IntPtr axisTitlePlacementProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='axisTitlePlacementProperty']"
		[Register ("axisTitlePlacementProperty")]
		protected global::SciChart.Core.Framework.SmartProperty AxisTitlePlacementProperty {
			get {
				if (axisTitlePlacementProperty_jfieldId == IntPtr.Zero)
					axisTitlePlacementProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitlePlacementProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, axisTitlePlacementProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (axisTitlePlacementProperty_jfieldId == IntPtr.Zero)
					axisTitlePlacementProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitlePlacementProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, axisTitlePlacementProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for isLabelCullingEnabledProperty. The public IsLabelCullingEnabled property
		// uses getIsLabelCullingEnabled and setIsLabelCullingEnabled instead, so the two paths
		// differ in whether Java code runs.
		static IntPtr isLabelCullingEnabledProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='isLabelCullingEnabledProperty']"
		[Register ("isLabelCullingEnabledProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyBoolean IsLabelCullingEnabledProperty {
			get {
				if (isLabelCullingEnabledProperty_jfieldId == IntPtr.Zero)
					isLabelCullingEnabledProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isLabelCullingEnabledProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, isLabelCullingEnabledProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (isLabelCullingEnabledProperty_jfieldId == IntPtr.Zero)
					isLabelCullingEnabledProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isLabelCullingEnabledProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, isLabelCullingEnabledProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for the primitive isLayoutRectDirty flag; Z is the JNI descriptor code for
		// boolean, so no object wrapping is involved in either direction.
		static IntPtr isLayoutRectDirty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='isLayoutRectDirty']"
		[Register ("isLayoutRectDirty")]
		protected bool IsLayoutRectDirty {
			get {
				// This is a primitive boolean field, read and written directly with no reference
				// handling.
				if (isLayoutRectDirty_jfieldId == IntPtr.Zero)
					isLayoutRectDirty_jfieldId = JNIEnv.GetFieldID (class_ref, "isLayoutRectDirty", "Z");
				// Returns the raw flag as Java currently holds it. Writing it through the setter
				// below changes the field without running any Java method.
				return JNIEnv.GetBooleanField (Handle, isLayoutRectDirty_jfieldId);
			}
			set {
				if (isLayoutRectDirty_jfieldId == IntPtr.Zero)
					isLayoutRectDirty_jfieldId = JNIEnv.GetFieldID (class_ref, "isLayoutRectDirty", "Z");
				// JNIEnv.SetField picks its boolean overload from the bool argument, so the Z
				// field is written as a JNI boolean directly, with no local reference to clean up.
				JNIEnv.SetField (Handle, isLayoutRectDirty_jfieldId, value);
			}
		}

		// Field ID for isPrimaryAxisProperty; the public IsPrimaryAxis property calls
		// getIsPrimaryAxis and setIsPrimaryAxis rather than using this field object.
		static IntPtr isPrimaryAxisProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='isPrimaryAxisProperty']"
		[Register ("isPrimaryAxisProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyBoolean IsPrimaryAxisProperty {
			get {
				if (isPrimaryAxisProperty_jfieldId == IntPtr.Zero)
					isPrimaryAxisProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isPrimaryAxisProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				// Each read makes a new local reference that GetObject takes over through
				// TransferLocalRef, so repeated reads do not build up references in the local
				// table.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, isPrimaryAxisProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (isPrimaryAxisProperty_jfieldId == IntPtr.Zero)
					isPrimaryAxisProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isPrimaryAxisProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, isPrimaryAxisProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for the primitive isProvidersDirty flag, descriptor Z. It is read and written
		// with the boolean field calls, exactly like isLayoutRectDirty.
		static IntPtr isProvidersDirty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='isProvidersDirty']"
		[Register ("isProvidersDirty")]
		protected bool IsProvidersDirty {
			get {
				if (isProvidersDirty_jfieldId == IntPtr.Zero)
					isProvidersDirty_jfieldId = JNIEnv.GetFieldID (class_ref, "isProvidersDirty", "Z");
				return JNIEnv.GetBooleanField (Handle, isProvidersDirty_jfieldId);
			}
			set {
				if (isProvidersDirty_jfieldId == IntPtr.Zero)
					isProvidersDirty_jfieldId = JNIEnv.GetFieldID (class_ref, "isProvidersDirty", "Z");
				// Reading and writing here bypass the Java object's methods entirely; how the flag
				// is used is up to the Java class.
				JNIEnv.SetField (Handle, isProvidersDirty_jfieldId, value);
			}
		}

		// Field ID for the primitive isRenderersDirty flag, handled the same way as
		// isProvidersDirty: a direct boolean field read or write with no reference handling.
		static IntPtr isRenderersDirty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='isRenderersDirty']"
		[Register ("isRenderersDirty")]
		protected bool IsRenderersDirty {
			get {
				if (isRenderersDirty_jfieldId == IntPtr.Zero)
					isRenderersDirty_jfieldId = JNIEnv.GetFieldID (class_ref, "isRenderersDirty", "Z");
				return JNIEnv.GetBooleanField (Handle, isRenderersDirty_jfieldId);
			}
			set {
				if (isRenderersDirty_jfieldId == IntPtr.Zero)
					isRenderersDirty_jfieldId = JNIEnv.GetFieldID (class_ref, "isRenderersDirty", "Z");
				JNIEnv.SetField (Handle, isRenderersDirty_jfieldId, value);
			}
		}

		// Field ID for tickLabelStyleProperty. The public TickLabelStyle property exchanges a
		// FontStyle through Java methods rather than this field object.
		static IntPtr tickLabelStyleProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='tickLabelStyleProperty']"
		[Register ("tickLabelStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty TickLabelStyleProperty {
			get {
				if (tickLabelStyleProperty_jfieldId == IntPtr.Zero)
					tickLabelStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "tickLabelStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, tickLabelStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (tickLabelStyleProperty_jfieldId == IntPtr.Zero)
					tickLabelStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "tickLabelStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, tickLabelStyleProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Field ID for titleStyleProperty; TitleStyle further down is the method-based counterpart
		// that goes through getTitleStyle and setTitleStyle.
		static IntPtr titleStyleProperty_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/field[@name='titleStyleProperty']"
		[Register ("titleStyleProperty")]
		protected global::SciChart.Core.Framework.SmartProperty TitleStyleProperty {
			get {
				if (titleStyleProperty_jfieldId == IntPtr.Zero)
					titleStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "titleStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, titleStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (titleStyleProperty_jfieldId == IntPtr.Zero)
					titleStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "titleStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, titleStyleProperty_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Holds the class reference that FindClass caches after the first lookup. The new modifier
		// hides the base class's handle so each wrapper resolves its own Java class.
		internal static new IntPtr java_class_handle;
		// Each access goes through FindClass, which returns java_class_handle once it is set and
		// otherwise looks the class up and stores it there; every field and method lookup in this
		// type passes this value, so the class is resolved once.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AxisBase", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType together decide whether a call must be nonvirtual: any
		// runtime type other than AxisBase counts as a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Compared by exact type equality, so any class derived from AxisBase, at any depth, takes
		// the nonvirtual path in the members that check it.
		protected override global::System.Type ThresholdType {
			get { return typeof (AxisBase); }
		}

		// Used when a Java object already exists and only a managed wrapper is needed. No Java
		// constructor runs on this path.
		protected AxisBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached method ID for the (IRange, IAxisModifierSurface) Java constructor; it is filled
		// in only when the exact-type branch of the constructor runs.
		static IntPtr id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/constructor[@name='AxisBase' and count(parameter)=2 and parameter[1][@type='com.scichart.data.model.IRange'] and parameter[2][@type='com.scichart.charting.visuals.axes.IAxisModifierSurface']]"
		[Register (".ctor", "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", "")]
		protected unsafe AxisBase (global::SciChart.Data.Model.IRange defaultNonZeroRange, global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface axisModifierSurface) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists. Creating a second Java object
			// here would leave the first one orphaned.
			if (Handle != IntPtr.Zero)
				return;

			// Nothing here needs releasing: the argument slots are on the stack, and the new Java
			// object's reference is taken over by SetHandle through TransferLocalRef.
			try {
				// Two JNI argument slots, one per constructor parameter, in descriptor order: the
				// IRange first, then the IAxisModifierSurface. A JValue built from a Java object
				// stores its handle, or zero for null, so Java receives null for a null argument.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (defaultNonZeroRange);
				__args [1] = new JValue (axisModifierSurface);
				// Managed subclasses must be created through their own type so the Java peer is an
				// instance of the generated subclass and Java-side callbacks reach the managed
				// overrides. AxisBase is registered with DoNotGenerateAcw, so only the exact type
				// takes the cached-constructor path below.
				if (GetType () != typeof (AxisBase)) {
					// StartCreateInstance and FinishCreateInstance must run as a pair. The handle
					// is set in between so callbacks made by the Java constructor can find this
					// instance.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor matching the signature on the
					// handle from StartCreateInstance, with the same two arguments, so the object
					// is fully built before any further member uses Handle.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", __args);
					// Returning here keeps the exact-type code below from creating a second Java
					// object for the same managed instance.
					return;
				}

				// The constructor ID is cached only for the exact-type path. Subclasses go through
				// StartCreateInstance by type instead.
				if (id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V");
				// Exact-type path: the object is created from class_ref with the cached
				// constructor ID, instead of resolving a Java class from the managed runtime type.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_, __args);
			} finally {
			}
		}

		// Method IDs for getAutoFitMarginalLabels and setAutoFitMarginalLabels; each is looked up
		// the first time its own accessor runs, so reading never resolves the setter's ID.
		static IntPtr id_getAutoFitMarginalLabels;
		static IntPtr id_setAutoFitMarginalLabels_Z;
		// Unlike the protected SmartProperty fields above, this property goes through the Java
		// getter and setter, so any side effects in Java run.
		public unsafe bool AutoFitMarginalLabels {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAutoFitMarginalLabels' and count(parameter)=0]"
			[Register ("getAutoFitMarginalLabels", "()Z", "")]
			get {
				if (id_getAutoFitMarginalLabels == IntPtr.Zero)
					id_getAutoFitMarginalLabels = JNIEnv.GetMethodID (class_ref, "getAutoFitMarginalLabels", "()Z");
				try {
					// The JNI boolean result maps straight to bool; no object wrapper or reference
					// handling is needed.
					return JNIEnv.CallBooleanMethod  (Handle, id_getAutoFitMarginalLabels);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAutoFitMarginalLabels' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoFitMarginalLabels", "(Z)V", "")]
			set {
				if (id_setAutoFitMarginalLabels_Z == IntPtr.Zero)
					id_setAutoFitMarginalLabels_Z = JNIEnv.GetMethodID (class_ref, "setAutoFitMarginalLabels", "(Z)V");
				// A one-slot argument buffer on the stack; JValue(bool) stores the flag as a JNI
				// boolean, matching (Z)V: one boolean argument, void result.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setAutoFitMarginalLabels_Z, __args);
				} finally {
				}
			}
		}

		// Method IDs for the AxisAlignment getter and setter; the value is a Java object, so both
		// directions pass handles rather than primitive values.
		static IntPtr id_getAxisAlignment;
		static IntPtr id_setAxisAlignment_Lcom_scichart_charting_visuals_axes_AxisAlignment_;
		public unsafe global::SciChart.Charting.Visuals.Axes.AxisAlignment AxisAlignment {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisAlignment' and count(parameter)=0]"
			[Register ("getAxisAlignment", "()Lcom/scichart/charting/visuals/axes/AxisAlignment;", "")]
			get {
				if (id_getAxisAlignment == IntPtr.Zero)
					id_getAxisAlignment = JNIEnv.GetMethodID (class_ref, "getAxisAlignment", "()Lcom/scichart/charting/visuals/axes/AxisAlignment;");
				try {
					// A zero reference from Java becomes a null managed value; otherwise GetObject
					// returns the managed peer registered for that Java object or wraps it in a
					// new one.
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisAlignment> (JNIEnv.CallObjectMethod  (Handle, id_getAxisAlignment), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisAlignment' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.AxisAlignment']]"
			[Register ("setAxisAlignment", "(Lcom/scichart/charting/visuals/axes/AxisAlignment;)V", "")]
			set {
				if (id_setAxisAlignment_Lcom_scichart_charting_visuals_axes_AxisAlignment_ == IntPtr.Zero)
					id_setAxisAlignment_Lcom_scichart_charting_visuals_axes_AxisAlignment_ = JNIEnv.GetMethodID (class_ref, "setAxisAlignment", "(Lcom/scichart/charting/visuals/axes/AxisAlignment;)V");
				// The setter passes the AxisAlignment wrapper's handle. Passing null sends a Java
				// null, and what happens then is decided by the Java setter, since no check is
				// made here.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setAxisAlignment_Lcom_scichart_charting_visuals_axes_AxisAlignment_, __args);
				} finally {
				}
			}
		}

		// The delegate is kept in a static field so the garbage collector cannot reclaim it while
		// native code still holds it as a registered method.
		static Delegate cb_getAxisInfoProvider;
#pragma warning disable 0169
		// Lazily created once and reused for every registration. The register attribute on the
		// matching member names this method as the connector.
		static Delegate GetGetAxisInfoProviderHandler ()
		{
			// CreateDelegate wraps n_GetAxisInfoProvider, whose Func type lists the JNIEnv
			// pointer, the Java this reference and the returned object handle; the wrapped
			// delegate is what is registered as the Java native method.
			if (cb_getAxisInfoProvider == null)
				cb_getAxisInfoProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAxisInfoProvider);
			return cb_getAxisInfoProvider;
		}

		// Java calls this when a managed subclass has overridden getAxisInfoProvider. The returned
		// local reference is handed to Java, which owns it from then on.
		static IntPtr n_GetAxisInfoProvider (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling Java frame.
			// Taking ownership would delete a reference that Java still uses.
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual AxisInfoProvider, so a managed override supplies the value. A null
			// provider turns into a zero handle, which Java receives as null.
			return JNIEnv.ToLocalJniHandle (__this.AxisInfoProvider);
		}
#pragma warning restore 0169

		// Cached delegate for the setter callback, kept in a static field for the same reason as
		// cb_getAxisInfoProvider.
		static Delegate cb_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_;
#pragma warning disable 0169
		// Returns the setter's callback delegate, creating it on the first call; its Action type
		// takes JNIEnv, this and the provider handle and returns nothing, matching the V result.
		static Delegate GetSetAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_Handler ()
		{
			if (cb_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_ == null)
				cb_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_);
			return cb_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_;
		}

		// Entry point for Java calling setAxisInfoProvider on an instance whose managed type
		// overrides the setter. Both incoming references belong to the Java caller, hence
		// DoNotTransfer for each.
		static void n_SetAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axisInfoProvider)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java reference arrives as a null managed provider and is passed on unchanged.
			global::SciChart.Charting.Visuals.Axes.IAxisInfoProvider axisInfoProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisInfoProvider> (native_axisInfoProvider, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed override. If that override calls base, the
			// setter below forwards to Java nonvirtually, so control ends in the Java
			// implementation without re-entering this callback.
			__this.AxisInfoProvider = axisInfoProvider;
		}
#pragma warning restore 0169

		// Method IDs for getAxisInfoProvider and setAxisInfoProvider, used on the exact-type path
		// only; the subclass path resolves its IDs on ThresholdClass in each call.
		static IntPtr id_getAxisInfoProvider;
		static IntPtr id_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_;
		public virtual unsafe global::SciChart.Charting.Visuals.Axes.IAxisInfoProvider AxisInfoProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisInfoProvider' and count(parameter)=0]"
			[Register ("getAxisInfoProvider", "()Lcom/scichart/charting/visuals/axes/IAxisInfoProvider;", "GetGetAxisInfoProviderHandler")]
			get {
				if (id_getAxisInfoProvider == IntPtr.Zero)
					id_getAxisInfoProvider = JNIEnv.GetMethodID (class_ref, "getAxisInfoProvider", "()Lcom/scichart/charting/visuals/axes/IAxisInfoProvider;");
				try {

					// When a managed subclass overrides this member, a virtual Java call would
					// dispatch back into that override and recurse forever. Calling the
					// ThresholdClass method nonvirtually runs the Java base implementation
					// instead. The method ID in that branch is looked up on every call and is not
					// cached.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisInfoProvider> (JNIEnv.CallObjectMethod  (Handle, id_getAxisInfoProvider), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisInfoProvider> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAxisInfoProvider", "()Lcom/scichart/charting/visuals/axes/IAxisInfoProvider;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisInfoProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisInfoProvider']]"
			[Register ("setAxisInfoProvider", "(Lcom/scichart/charting/visuals/axes/IAxisInfoProvider;)V", "GetSetAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_Handler")]
			set {
				if (id_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_ == IntPtr.Zero)
					id_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_ = JNIEnv.GetMethodID (class_ref, "setAxisInfoProvider", "(Lcom/scichart/charting/visuals/axes/IAxisInfoProvider;)V");
				// One object argument: the provider's handle, or zero for null, goes into the
				// slot.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {

					// Same routing as the getter: for a subclass the Java base setter on
					// ThresholdClass runs directly, so the value is stored on the Java side
					// without calling back into the managed override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAxisInfoProvider_Lcom_scichart_charting_visuals_axes_IAxisInfoProvider_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAxisInfoProvider", "(Lcom/scichart/charting/visuals/axes/IAxisInfoProvider;)V"), __args);
				} finally {
				}
			}
		}

		// Read-only: only a getter is bound, so the layout state is whatever object the Java side
		// currently returns, fetched on each access.
		static IntPtr id_getAxisLayoutState;
		public global::SciChart.Charting.Visuals.Axes.AxisLayoutState AxisLayoutState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisLayoutState' and count(parameter)=0]"
			[Register ("getAxisLayoutState", "()Lcom/scichart/charting/visuals/axes/AxisLayoutState;", "")]
			get {
				if (id_getAxisLayoutState == IntPtr.Zero)
					id_getAxisLayoutState = JNIEnv.GetMethodID (class_ref, "getAxisLayoutState", "()Lcom/scichart/charting/visuals/axes/AxisLayoutState;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisLayoutState> (JNIEnv.CallObjectMethod  (Handle, id_getAxisLayoutState), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Read-only accessor for the modifier surface object the Java axis returns; there is no
		// managed setter for it.
		static IntPtr id_getAxisModifierSurface;
		public global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface AxisModifierSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisModifierSurface' and count(parameter)=0]"
			[Register ("getAxisModifierSurface", "()Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;", "")]
			get {
				if (id_getAxisModifierSurface == IntPtr.Zero)
					id_getAxisModifierSurface = JNIEnv.GetMethodID (class_ref, "getAxisModifierSurface", "()Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;");
				try {
					// A null return from Java arrives as null; callers that use the result without
					// a check depend on the Java side having a surface to return.
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface> (JNIEnv.CallObjectMethod  (Handle, id_getAxisModifierSurface), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getAxisOffset;
		public int AxisOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisOffset' and count(parameter)=0]"
			[Register ("getAxisOffset", "()I", "")]
			get {
				if (id_getAxisOffset == IntPtr.Zero)
					id_getAxisOffset = JNIEnv.GetMethodID (class_ref, "getAxisOffset", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getAxisOffset);
				} finally {
				}
			}
		}

		// Method IDs for getAxisTickLabelStyle and setAxisTickLabelStyle; these run Java methods,
		// unlike the protected AxisTickLabelStyleProperty accessor, which reads and writes a
		// field.
		static IntPtr id_getAxisTickLabelStyle;
		static IntPtr id_setAxisTickLabelStyle_Lcom_scichart_charting_visuals_axes_AxisTickLabelStyle_;
		public unsafe global::SciChart.Charting.Visuals.Axes.AxisTickLabelStyle AxisTickLabelStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTickLabelStyle' and count(parameter)=0]"
			[Register ("getAxisTickLabelStyle", "()Lcom/scichart/charting/visuals/axes/AxisTickLabelStyle;", "")]
			get {
				if (id_getAxisTickLabelStyle == IntPtr.Zero)
					id_getAxisTickLabelStyle = JNIEnv.GetMethodID (class_ref, "getAxisTickLabelStyle", "()Lcom/scichart/charting/visuals/axes/AxisTickLabelStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisTickLabelStyle> (JNIEnv.CallObjectMethod  (Handle, id_getAxisTickLabelStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTickLabelStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.AxisTickLabelStyle']]"
			[Register ("setAxisTickLabelStyle", "(Lcom/scichart/charting/visuals/axes/AxisTickLabelStyle;)V", "")]
			set {
				if (id_setAxisTickLabelStyle_Lcom_scichart_charting_visuals_axes_AxisTickLabelStyle_ == IntPtr.Zero)
					id_setAxisTickLabelStyle_Lcom_scichart_charting_visuals_axes_AxisTickLabelStyle_ = JNIEnv.GetMethodID (class_ref, "setAxisTickLabelStyle", "(Lcom/scichart/charting/visuals/axes/AxisTickLabelStyle;)V");
				// The style object's handle goes into the single slot; a null style forwards a
				// Java null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setAxisTickLabelStyle_Lcom_scichart_charting_visuals_axes_AxisTickLabelStyle_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getAxisTitleGravity;
		static IntPtr id_setAxisTitleGravity_I;
		public unsafe int AxisTitleGravity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitleGravity' and count(parameter)=0]"
			[Register ("getAxisTitleGravity", "()I", "")]
			get {
				if (id_getAxisTitleGravity == IntPtr.Zero)
					id_getAxisTitleGravity = JNIEnv.GetMethodID (class_ref, "getAxisTitleGravity", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getAxisTitleGravity);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTitleGravity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAxisTitleGravity", "(I)V", "")]
			set {
				if (id_setAxisTitleGravity_I == IntPtr.Zero)
					id_setAxisTitleGravity_I = JNIEnv.GetMethodID (class_ref, "setAxisTitleGravity", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The int is passed unchanged; no range or flag validation is done before it
				// reaches Java, so any combination of bits arrives as given.
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setAxisTitleGravity_I, __args);
				} finally {
				}
			}
		}

		// The four title-margin getters are read-only here; no setter is bound for any of them
		// individually.
		static IntPtr id_getAxisTitleMarginBottom;
		public int AxisTitleMarginBottom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitleMarginBottom' and count(parameter)=0]"
			[Register ("getAxisTitleMarginBottom", "()I", "")]
			get {
				if (id_getAxisTitleMarginBottom == IntPtr.Zero)
					id_getAxisTitleMarginBottom = JNIEnv.GetMethodID (class_ref, "getAxisTitleMarginBottom", "()I");
				try {
					// Each getter makes its own JNI call, so reading all four margins costs four
					// round trips into Java and can observe a change made between calls.
					return JNIEnv.CallIntMethod  (Handle, id_getAxisTitleMarginBottom);
				} finally {
				}
			}
		}

		static IntPtr id_getAxisTitleMarginLeft;
		public int AxisTitleMarginLeft {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitleMarginLeft' and count(parameter)=0]"
			[Register ("getAxisTitleMarginLeft", "()I", "")]
			get {
				if (id_getAxisTitleMarginLeft == IntPtr.Zero)
					id_getAxisTitleMarginLeft = JNIEnv.GetMethodID (class_ref, "getAxisTitleMarginLeft", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getAxisTitleMarginLeft);
				} finally {
				}
			}
		}

		static IntPtr id_getAxisTitleMarginRight;
		public int AxisTitleMarginRight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitleMarginRight' and count(parameter)=0]"
			[Register ("getAxisTitleMarginRight", "()I", "")]
			get {
				if (id_getAxisTitleMarginRight == IntPtr.Zero)
					id_getAxisTitleMarginRight = JNIEnv.GetMethodID (class_ref, "getAxisTitleMarginRight", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getAxisTitleMarginRight);
				} finally {
				}
			}
		}

		static IntPtr id_getAxisTitleMarginTop;
		public int AxisTitleMarginTop {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitleMarginTop' and count(parameter)=0]"
			[Register ("getAxisTitleMarginTop", "()I", "")]
			get {
				if (id_getAxisTitleMarginTop == IntPtr.Zero)
					id_getAxisTitleMarginTop = JNIEnv.GetMethodID (class_ref, "getAxisTitleMarginTop", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getAxisTitleMarginTop);
				} finally {
				}
			}
		}

		// Method IDs for the title orientation accessors, which exchange an AxisTitleOrientation
		// Java object rather than an int.
		static IntPtr id_getAxisTitleOrientation;
		static IntPtr id_setAxisTitleOrientation_Lcom_scichart_charting_visuals_axes_AxisTitleOrientation_;
		public unsafe global::SciChart.Charting.Visuals.Axes.AxisTitleOrientation AxisTitleOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitleOrientation' and count(parameter)=0]"
			[Register ("getAxisTitleOrientation", "()Lcom/scichart/charting/visuals/axes/AxisTitleOrientation;", "")]
			get {
				if (id_getAxisTitleOrientation == IntPtr.Zero)
					id_getAxisTitleOrientation = JNIEnv.GetMethodID (class_ref, "getAxisTitleOrientation", "()Lcom/scichart/charting/visuals/axes/AxisTitleOrientation;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisTitleOrientation> (JNIEnv.CallObjectMethod  (Handle, id_getAxisTitleOrientation), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTitleOrientation' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.AxisTitleOrientation']]"
			[Register ("setAxisTitleOrientation", "(Lcom/scichart/charting/visuals/axes/AxisTitleOrientation;)V", "")]
			set {
				if (id_setAxisTitleOrientation_Lcom_scichart_charting_visuals_axes_AxisTitleOrientation_ == IntPtr.Zero)
					id_setAxisTitleOrientation_Lcom_scichart_charting_visuals_axes_AxisTitleOrientation_ = JNIEnv.GetMethodID (class_ref, "setAxisTitleOrientation", "(Lcom/scichart/charting/visuals/axes/AxisTitleOrientation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setAxisTitleOrientation_Lcom_scichart_charting_visuals_axes_AxisTitleOrientation_, __args);
				} finally {
				}
			}
		}

		// Method IDs for the title placement accessors; the setter passes the placement object's
		// handle and the getter wraps the one Java returns.
		static IntPtr id_getAxisTitlePlacement;
		static IntPtr id_setAxisTitlePlacement_Lcom_scichart_charting_visuals_axes_AxisTitlePlacement_;
		public unsafe global::SciChart.Charting.Visuals.Axes.AxisTitlePlacement AxisTitlePlacement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisTitlePlacement' and count(parameter)=0]"
			[Register ("getAxisTitlePlacement", "()Lcom/scichart/charting/visuals/axes/AxisTitlePlacement;", "")]
			get {
				if (id_getAxisTitlePlacement == IntPtr.Zero)
					id_getAxisTitlePlacement = JNIEnv.GetMethodID (class_ref, "getAxisTitlePlacement", "()Lcom/scichart/charting/visuals/axes/AxisTitlePlacement;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisTitlePlacement> (JNIEnv.CallObjectMethod  (Handle, id_getAxisTitlePlacement), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTitlePlacement' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.AxisTitlePlacement']]"
			[Register ("setAxisTitlePlacement", "(Lcom/scichart/charting/visuals/axes/AxisTitlePlacement;)V", "")]
			set {
				if (id_setAxisTitlePlacement_Lcom_scichart_charting_visuals_axes_AxisTitlePlacement_ == IntPtr.Zero)
					id_setAxisTitlePlacement_Lcom_scichart_charting_visuals_axes_AxisTitlePlacement_ = JNIEnv.GetMethodID (class_ref, "setAxisTitlePlacement", "(Lcom/scichart/charting/visuals/axes/AxisTitlePlacement;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setAxisTitlePlacement_Lcom_scichart_charting_visuals_axes_AxisTitlePlacement_, __args);
				} finally {
				}
			}
		}

		// Overrides the AxisCore member, but the Register attribute names no connector, so a
		// subclass overriding this property again changes only managed callers; Java calls to
		// getAxisViewportDimension never reach it.
		static IntPtr id_getAxisViewportDimension;
		public override int AxisViewportDimension {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getAxisViewportDimension' and count(parameter)=0]"
			[Register ("getAxisViewportDimension", "()I", "")]
			get {
				if (id_getAxisViewportDimension == IntPtr.Zero)
					id_getAxisViewportDimension = JNIEnv.GetMethodID (class_ref, "getAxisViewportDimension", "()I");
				try {
					// This overrides the AxisCore member but calls the Java getter directly, which
					// may dispatch to calculateAxisViewportDimension overrides on the Java side.
					return JNIEnv.CallIntMethod  (Handle, id_getAxisViewportDimension);
				} finally {
				}
			}
		}

		// Returns the Android Context that the Java object reports, wrapped as a managed Context;
		// there is no setter, so the context cannot be changed through this binding.
		static IntPtr id_getContext;
		public global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				try {
					// The returned Context is wrapped through TransferLocalRef; because GetObject
					// reuses registered peers, this can be the same managed Context instance other
					// Android code already holds.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Overrides the AxisCore member without a connector: Java code asking for the current
		// calculator gets the Java value even if a managed subclass overrides this property.
		static IntPtr id_getCurrentCoordinateCalculator;
		public override global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator CurrentCoordinateCalculator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getCurrentCoordinateCalculator' and count(parameter)=0]"
			[Register ("getCurrentCoordinateCalculator", "()Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;", "")]
			get {
				if (id_getCurrentCoordinateCalculator == IntPtr.Zero)
					id_getCurrentCoordinateCalculator = JNIEnv.GetMethodID (class_ref, "getCurrentCoordinateCalculator", "()Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentCoordinateCalculator), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Getter only; the helper object comes from Java. CreateInteractivityHelper further down
		// is the overridable factory, and when Java calls it is decided on the Java side.
		static IntPtr id_getCurrentInteractivityHelper;
		public global::SciChart.Charting.Visuals.Axes.IAxisInteractivityHelper CurrentInteractivityHelper {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getCurrentInteractivityHelper' and count(parameter)=0]"
			[Register ("getCurrentInteractivityHelper", "()Lcom/scichart/charting/visuals/axes/IAxisInteractivityHelper;", "")]
			get {
				if (id_getCurrentInteractivityHelper == IntPtr.Zero)
					id_getCurrentInteractivityHelper = JNIEnv.GetMethodID (class_ref, "getCurrentInteractivityHelper", "()Lcom/scichart/charting/visuals/axes/IAxisInteractivityHelper;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisInteractivityHelper> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentInteractivityHelper), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Read-only flag from getIsAxisFlipped, queried from Java on every access with no managed
		// caching.
		static IntPtr id_getIsAxisFlipped;
		public bool IsAxisFlipped {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getIsAxisFlipped' and count(parameter)=0]"
			[Register ("getIsAxisFlipped", "()Z", "")]
			get {
				if (id_getIsAxisFlipped == IntPtr.Zero)
					id_getIsAxisFlipped = JNIEnv.GetMethodID (class_ref, "getIsAxisFlipped", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_getIsAxisFlipped);
				} finally {
				}
			}
		}

		// Delegate cache for the isCategoryAxis callback; its Func type returns bool, matching the
		// ()Z signature.
		static Delegate cb_isCategoryAxis;
#pragma warning disable 0169
		static Delegate GetIsCategoryAxisHandler ()
		{
			if (cb_isCategoryAxis == null)
				cb_isCategoryAxis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCategoryAxis);
			return cb_isCategoryAxis;
		}

		// Runs when Java calls isCategoryAxis on a subclass that overrides IsCategoryAxis; the
		// managed property's result becomes the JNI boolean Java sees.
		static bool n_IsCategoryAxis (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCategoryAxis;
		}
#pragma warning restore 0169

		// Cached ID for isCategoryAxis on the exact-type path. A subclass override that returns a
		// value without calling base never runs the Java method at all.
		static IntPtr id_isCategoryAxis;
		public virtual bool IsCategoryAxis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='isCategoryAxis' and count(parameter)=0]"
			[Register ("isCategoryAxis", "()Z", "GetIsCategoryAxisHandler")]
			get {
				if (id_isCategoryAxis == IntPtr.Zero)
					id_isCategoryAxis = JNIEnv.GetMethodID (class_ref, "isCategoryAxis", "()Z");
				try {

					// Same recursion guard as the other overridable members: a nonvirtual call is
					// needed whenever the runtime type is a managed subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isCategoryAxis);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCategoryAxis", "()Z"));
				} finally {
				}
			}
		}

		// Method IDs for the center-axis flag. The getter is named isCenterAxis while the setter
		// is setIsCenterAxis; both strings must match the Java method names exactly or lookup
		// throws.
		static IntPtr id_isCenterAxis;
		static IntPtr id_setIsCenterAxis_Z;
		public unsafe bool IsCenterAxis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='isCenterAxis' and count(parameter)=0]"
			[Register ("isCenterAxis", "()Z", "")]
			get {
				if (id_isCenterAxis == IntPtr.Zero)
					id_isCenterAxis = JNIEnv.GetMethodID (class_ref, "isCenterAxis", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_isCenterAxis);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setIsCenterAxis' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIsCenterAxis", "(Z)V", "")]
			set {
				if (id_setIsCenterAxis_Z == IntPtr.Zero)
					id_setIsCenterAxis_Z = JNIEnv.GetMethodID (class_ref, "setIsCenterAxis", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setIsCenterAxis_Z, __args);
				} finally {
				}
			}
		}

		// Read-only flag from isHorizontalAxis; no setter is bound, so any change to it happens on
		// the Java side.
		static IntPtr id_isHorizontalAxis;
		public bool IsHorizontalAxis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='isHorizontalAxis' and count(parameter)=0]"
			[Register ("isHorizontalAxis", "()Z", "")]
			get {
				if (id_isHorizontalAxis == IntPtr.Zero)
					id_isHorizontalAxis = JNIEnv.GetMethodID (class_ref, "isHorizontalAxis", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_isHorizontalAxis);
				} finally {
				}
			}
		}

		// Method IDs for getIsLabelCullingEnabled and setIsLabelCullingEnabled; unlike
		// IsLabelCullingEnabledProperty, these run the Java accessors.
		static IntPtr id_getIsLabelCullingEnabled;
		static IntPtr id_setIsLabelCullingEnabled_Z;
		public unsafe bool IsLabelCullingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getIsLabelCullingEnabled' and count(parameter)=0]"
			[Register ("getIsLabelCullingEnabled", "()Z", "")]
			get {
				if (id_getIsLabelCullingEnabled == IntPtr.Zero)
					id_getIsLabelCullingEnabled = JNIEnv.GetMethodID (class_ref, "getIsLabelCullingEnabled", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_getIsLabelCullingEnabled);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setIsLabelCullingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIsLabelCullingEnabled", "(Z)V", "")]
			set {
				if (id_setIsLabelCullingEnabled_Z == IntPtr.Zero)
					id_setIsLabelCullingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setIsLabelCullingEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setIsLabelCullingEnabled_Z, __args);
				} finally {
				}
			}
		}

		// Method IDs for the primary-axis flag accessors, exchanged as JNI booleans in both
		// directions.
		static IntPtr id_getIsPrimaryAxis;
		static IntPtr id_setIsPrimaryAxis_Z;
		public unsafe bool IsPrimaryAxis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getIsPrimaryAxis' and count(parameter)=0]"
			[Register ("getIsPrimaryAxis", "()Z", "")]
			get {
				if (id_getIsPrimaryAxis == IntPtr.Zero)
					id_getIsPrimaryAxis = JNIEnv.GetMethodID (class_ref, "getIsPrimaryAxis", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_getIsPrimaryAxis);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setIsPrimaryAxis' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIsPrimaryAxis", "(Z)V", "")]
			set {
				if (id_setIsPrimaryAxis_Z == IntPtr.Zero)
					id_setIsPrimaryAxis_Z = JNIEnv.GetMethodID (class_ref, "setIsPrimaryAxis", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setIsPrimaryAxis_Z, __args);
				} finally {
				}
			}
		}

		// Method IDs for the x-axis flag accessors isXAxis and setIsXAxis, signatures ()Z and
		// (Z)V.
		static IntPtr id_isXAxis;
		static IntPtr id_setIsXAxis_Z;
		public unsafe bool IsXAxis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='isXAxis' and count(parameter)=0]"
			[Register ("isXAxis", "()Z", "")]
			get {
				if (id_isXAxis == IntPtr.Zero)
					id_isXAxis = JNIEnv.GetMethodID (class_ref, "isXAxis", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_isXAxis);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setIsXAxis' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIsXAxis", "(Z)V", "")]
			set {
				if (id_setIsXAxis_Z == IntPtr.Zero)
					id_setIsXAxis_Z = JNIEnv.GetMethodID (class_ref, "setIsXAxis", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setIsXAxis_Z, __args);
				} finally {
				}
			}
		}

		// Layout height from Java as an int. LayoutWidth and LayoutRect give the other layout
		// values, each through a separate call, so the three can come from different moments if
		// layout changes in between.
		static IntPtr id_getLayoutHeight;
		public int LayoutHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getLayoutHeight' and count(parameter)=0]"
			[Register ("getLayoutHeight", "()I", "")]
			get {
				if (id_getLayoutHeight == IntPtr.Zero)
					id_getLayoutHeight = JNIEnv.GetMethodID (class_ref, "getLayoutHeight", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getLayoutHeight);
				} finally {
				}
			}
		}

		// The Rect is a mutable Java object and is not copied here, so the result is whatever
		// instance getLayoutRect returns.
		static IntPtr id_getLayoutRect;
		public global::Android.Graphics.Rect LayoutRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getLayoutRect' and count(parameter)=0]"
			[Register ("getLayoutRect", "()Landroid/graphics/Rect;", "")]
			get {
				if (id_getLayoutRect == IntPtr.Zero)
					id_getLayoutRect = JNIEnv.GetMethodID (class_ref, "getLayoutRect", "()Landroid/graphics/Rect;");
				try {
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getLayoutRect), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLayoutWidth;
		public int LayoutWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getLayoutWidth' and count(parameter)=0]"
			[Register ("getLayoutWidth", "()I", "")]
			get {
				if (id_getLayoutWidth == IntPtr.Zero)
					id_getLayoutWidth = JNIEnv.GetMethodID (class_ref, "getLayoutWidth", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getLayoutWidth);
				} finally {
				}
			}
		}

		static IntPtr id_getOrientation;
		static IntPtr id_setOrientation_I;
		public unsafe global::SciChart.Core.Framework.Orientation Orientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getOrientation' and count(parameter)=0]"
			[Register ("getOrientation", "()I", "")]
			get {
				if (id_getOrientation == IntPtr.Zero)
					id_getOrientation = JNIEnv.GetMethodID (class_ref, "getOrientation", "()I");
				try {
					// Orientation crosses JNI as an int and is cast to the managed enum without
					// range checking. An unknown Java value yields an undefined enum member.
					return (global::SciChart.Core.Framework.Orientation) JNIEnv.CallIntMethod  (Handle, id_getOrientation);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setOrientation' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOrientation", "(I)V", "")]
			set {
				if (id_setOrientation_I == IntPtr.Zero)
					id_setOrientation_I = JNIEnv.GetMethodID (class_ref, "setOrientation", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The enum is cast back to int because the Java setter takes an int.
				__args [0] = new JValue ((int) value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setOrientation_I, __args);
				} finally {
				}
			}
		}

		// Returns the surface Java reports for this axis; a zero reference from Java arrives as
		// null.
		static IntPtr id_getParentSurface;
		public global::SciChart.Charting.Visuals.ISciChartSurface ParentSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getParentSurface' and count(parameter)=0]"
			[Register ("getParentSurface", "()Lcom/scichart/charting/visuals/ISciChartSurface;", "")]
			get {
				if (id_getParentSurface == IntPtr.Zero)
					id_getParentSurface = JNIEnv.GetMethodID (class_ref, "getParentSurface", "()Lcom/scichart/charting/visuals/ISciChartSurface;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurface> (JNIEnv.CallObjectMethod  (Handle, id_getParentSurface), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Method IDs for getTickLabelStyle and setTickLabelStyle, which exchange a FontStyle Java
		// object.
		static IntPtr id_getTickLabelStyle;
		static IntPtr id_setTickLabelStyle_Lcom_scichart_drawing_common_FontStyle_;
		public unsafe global::SciChart.Drawing.Common.FontStyle TickLabelStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getTickLabelStyle' and count(parameter)=0]"
			[Register ("getTickLabelStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getTickLabelStyle == IntPtr.Zero)
					id_getTickLabelStyle = JNIEnv.GetMethodID (class_ref, "getTickLabelStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod  (Handle, id_getTickLabelStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setTickLabelStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.drawing.common.FontStyle']]"
			[Register ("setTickLabelStyle", "(Lcom/scichart/drawing/common/FontStyle;)V", "")]
			set {
				if (id_setTickLabelStyle_Lcom_scichart_drawing_common_FontStyle_ == IntPtr.Zero)
					id_setTickLabelStyle_Lcom_scichart_drawing_common_FontStyle_ = JNIEnv.GetMethodID (class_ref, "setTickLabelStyle", "(Lcom/scichart/drawing/common/FontStyle;)V");
				JValue* __args = stackalloc JValue [1];
				// The FontStyle's handle is passed, or zero for null, so Java receives a reference
				// to the same Java object the wrapper holds.
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setTickLabelStyle_Lcom_scichart_drawing_common_FontStyle_, __args);
				} finally {
				}
			}
		}

		// Method IDs for the title FontStyle accessors; TitleStyleProperty above is the
		// field-level counterpart.
		static IntPtr id_getTitleStyle;
		static IntPtr id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_;
		public unsafe global::SciChart.Drawing.Common.FontStyle TitleStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getTitleStyle' and count(parameter)=0]"
			[Register ("getTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getTitleStyle == IntPtr.Zero)
					id_getTitleStyle = JNIEnv.GetMethodID (class_ref, "getTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod  (Handle, id_getTitleStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setTitleStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.drawing.common.FontStyle']]"
			[Register ("setTitleStyle", "(Lcom/scichart/drawing/common/FontStyle;)V", "")]
			set {
				if (id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_ == IntPtr.Zero)
					id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_ = JNIEnv.GetMethodID (class_ref, "setTitleStyle", "(Lcom/scichart/drawing/common/FontStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setTitleStyle_Lcom_scichart_drawing_common_FontStyle_, __args);
				} finally {
				}
			}
		}

		// Returns the Android View Java reports for this axis; the declared type is View, so
		// members of a more specific view class need a cast.
		static IntPtr id_getView;
		public global::Android.Views.View View {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getView' and count(parameter)=0]"
			[Register ("getView", "()Landroid/view/View;", "")]
			get {
				if (id_getView == IntPtr.Zero)
					id_getView = JNIEnv.GetMethodID (class_ref, "getView", "()Landroid/view/View;");
				try {
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getView), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_calculateAxisOffset;
#pragma warning disable 0169
		static Delegate GetCalculateAxisOffsetHandler ()
		{
			if (cb_calculateAxisOffset == null)
				cb_calculateAxisOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CalculateAxisOffset);
			return cb_calculateAxisOffset;
		}

		// Java reaches this only for a managed subclass overriding CalculateAxisOffset; the
		// override's int goes straight back as the JNI result.
		static int n_CalculateAxisOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalculateAxisOffset ();
		}
#pragma warning restore 0169

		// Method ID for calculateAxisOffset on class_ref, used only when the runtime type is
		// exactly AxisBase.
		static IntPtr id_calculateAxisOffset;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='calculateAxisOffset' and count(parameter)=0]"
		[Register ("calculateAxisOffset", "()I", "GetCalculateAxisOffsetHandler")]
		protected virtual int CalculateAxisOffset ()
		{
			if (id_calculateAxisOffset == IntPtr.Zero)
				id_calculateAxisOffset = JNIEnv.GetMethodID (class_ref, "calculateAxisOffset", "()I");
			try {
				// Overriding this in a subclass replaces the Java offset calculation, because Java
				// reaches the override through n_CalculateAxisOffset.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_calculateAxisOffset);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateAxisOffset", "()I"));
			} finally {
			}
		}

		// Delegate cache for the calculateAxisViewportDimension callback, same shape as the offset
		// one: JNIEnv and this in, int out.
		static Delegate cb_calculateAxisViewportDimension;
#pragma warning disable 0169
		static Delegate GetCalculateAxisViewportDimensionHandler ()
		{
			if (cb_calculateAxisViewportDimension == null)
				cb_calculateAxisViewportDimension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CalculateAxisViewportDimension);
			return cb_calculateAxisViewportDimension;
		}

		// Forwards Java's call to the managed CalculateAxisViewportDimension; whatever int the
		// override returns is what Java uses.
		static int n_CalculateAxisViewportDimension (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalculateAxisViewportDimension ();
		}
#pragma warning restore 0169

		static IntPtr id_calculateAxisViewportDimension;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='calculateAxisViewportDimension' and count(parameter)=0]"
		[Register ("calculateAxisViewportDimension", "()I", "GetCalculateAxisViewportDimensionHandler")]
		protected virtual int CalculateAxisViewportDimension ()
		{
			if (id_calculateAxisViewportDimension == IntPtr.Zero)
				id_calculateAxisViewportDimension = JNIEnv.GetMethodID (class_ref, "calculateAxisViewportDimension", "()I");
			try {
				// Worked example: for a subclass MyAxis, GetType() gives typeof(MyAxis), not
				// typeof(AxisBase), so the else branch calls the Java base method nonvirtually and
				// cannot loop back through n_CalculateAxisViewportDimension into the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_calculateAxisViewportDimension);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateAxisViewportDimension", "()I"));
			} finally {
			}
		}

		// Delegate cache for the createCoordinateCalculator callback; its Func type carries
		// JNIEnv, this, the AxisParams handle, the two doubles and the returned object handle, six
		// type arguments in all.
		static Delegate cb_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD;
#pragma warning disable 0169
		static Delegate GetCreateCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DDHandler ()
		{
			if (cb_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD == null)
				cb_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double, double, IntPtr>) n_CreateCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD);
			return cb_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD;
		}

		// The two D arguments from the signature arrive as plain doubles, so only the AxisParams
		// object needs wrapping before the managed override is called.
		static IntPtr n_CreateCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD (IntPtr jnienv, IntPtr native__this, IntPtr native_axisParams, double visibleRangeMin, double visibleRangeMax)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.AxisParams axisParams = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisParams> (native_axisParams, JniHandleOwnership.DoNotTransfer);
			// The calculator returned by the override is converted to a new local reference. Java
			// takes ownership of it once the callback returns.
			return JNIEnv.ToLocalJniHandle (__this.CreateCoordinateCalculator (axisParams, visibleRangeMin, visibleRangeMax));
		}
#pragma warning restore 0169

		// Method ID for createCoordinateCalculator; its descriptor reads as an AxisParams object
		// and two doubles in, an ICoordinateCalculator object out.
		static IntPtr id_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='createCoordinateCalculator' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.axes.AxisParams'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register ("createCoordinateCalculator", "(Lcom/scichart/charting/visuals/axes/AxisParams;DD)Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;", "GetCreateCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DDHandler")]
		protected virtual unsafe global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator CreateCoordinateCalculator (global::SciChart.Charting.Visuals.Axes.AxisParams axisParams, double visibleRangeMin, double visibleRangeMax)
		{
			if (id_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD == IntPtr.Zero)
				id_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD = JNIEnv.GetMethodID (class_ref, "createCoordinateCalculator", "(Lcom/scichart/charting/visuals/axes/AxisParams;DD)Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;");
			// Three slots in descriptor order: the AxisParams handle, then visibleRangeMin and
			// visibleRangeMax as doubles.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (axisParams);
			__args [1] = new JValue (visibleRangeMin);
			__args [2] = new JValue (visibleRangeMax);
			try {
				// Recursion guard; a subclass calling base.CreateCoordinateCalculator reaches the
				// Java implementation only through the nonvirtual branch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (JNIEnv.CallObjectMethod  (Handle, id_createCoordinateCalculator_Lcom_scichart_charting_visuals_axes_AxisParams_DD, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createCoordinateCalculator", "(Lcom/scichart/charting/visuals/axes/AxisParams;DD)Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Sealed override without a connector: subclasses cannot replace it, and the call always
		// runs the Java method virtually.
		static IntPtr id_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='createCoordinateCalculatorFrom' and count(parameter)=1 and parameter[1][@type='com.scichart.data.model.IRange']]"
		[Register ("createCoordinateCalculatorFrom", "(Lcom/scichart/data/model/IRange;)Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;", "")]
		public sealed override unsafe global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator CreateCoordinateCalculatorFrom (global::SciChart.Data.Model.IRange visibleRange)
		{
			if (id_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "createCoordinateCalculatorFrom", "(Lcom/scichart/data/model/IRange;)Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;");
			JValue* __args = stackalloc JValue [1];
			// The range goes as a handle, zero for null; no null check is made here.
			__args [0] = new JValue (visibleRange);
			try {

					// The Java method returns a fresh local reference, and TransferLocalRef lets
					// the wrapper release it.
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (JNIEnv.CallObjectMethod  (Handle, id_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Delegate cache for the createInteractivityHelper callback: JNIEnv, this and the
		// calculator handle in, helper handle out.
		static Delegate cb_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
#pragma warning disable 0169
		static Delegate GetCreateInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler ()
		{
			if (cb_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == null)
				cb_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_);
			return cb_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		}

		// Wraps the incoming calculator without taking ownership, passes it to the managed
		// CreateInteractivityHelper and hands the resulting helper back to Java as a new local
		// reference.
		static IntPtr n_CreateInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentCoordinateCalculator)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator currentCoordinateCalculator = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_currentCoordinateCalculator, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateInteractivityHelper (currentCoordinateCalculator));
		}
#pragma warning restore 0169

		// Method ID for createInteractivityHelper, descriptor taking an ICoordinateCalculator and
		// returning an IAxisInteractivityHelper.
		static IntPtr id_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='createInteractivityHelper' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator']]"
		[Register ("createInteractivityHelper", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)Lcom/scichart/charting/visuals/axes/IAxisInteractivityHelper;", "GetCreateInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
		protected virtual unsafe global::SciChart.Charting.Visuals.Axes.IAxisInteractivityHelper CreateInteractivityHelper (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator currentCoordinateCalculator)
		{
			if (id_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == IntPtr.Zero)
				id_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNIEnv.GetMethodID (class_ref, "createInteractivityHelper", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)Lcom/scichart/charting/visuals/axes/IAxisInteractivityHelper;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentCoordinateCalculator);
			try {
				// Subclass calls take the nonvirtual branch, so base.CreateInteractivityHelper
				// produces the Java base helper rather than recursing into the managed override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisInteractivityHelper> (JNIEnv.CallObjectMethod  (Handle, id_createInteractivityHelper_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisInteractivityHelper> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createInteractivityHelper", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)Lcom/scichart/charting/visuals/axes/IAxisInteractivityHelper;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Method ID for the Rect overload of getBoundsRelativeTo; the RectF overload below needs
		// its own ID because its descriptor differs.
		static IntPtr id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getBoundsRelativeTo' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("getBoundsRelativeTo", "(Landroid/graphics/Rect;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool GetBoundsRelativeTo (global::Android.Graphics.Rect bounds, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "getBoundsRelativeTo", "(Landroid/graphics/Rect;Lcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [2];
			// Argument order follows the descriptor: the Rect first, then the IHitTestable the
			// bounds are taken relative to.
			__args [0] = new JValue (bounds);
			__args [1] = new JValue (hitTestable);
			try {

					// The bounds object is passed by reference, so any change Java makes to it is
					// visible to the caller. The boolean result comes straight from Java.
					return JNIEnv.CallBooleanMethod  (Handle, id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_, __args);
			} finally {
			}
		}

		// Method ID for the RectF overload, identical in shape to the Rect one apart from the
		// float rectangle type.
		static IntPtr id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getBoundsRelativeTo' and count(parameter)=2 and parameter[1][@type='android.graphics.RectF'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("getBoundsRelativeTo", "(Landroid/graphics/RectF;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool GetBoundsRelativeTo (global::Android.Graphics.RectF bounds, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "getBoundsRelativeTo", "(Landroid/graphics/RectF;Lcom/scichart/core/framework/IHitTestable;)Z");
			// Two handle slots as in the Rect overload; the RectF is the caller's own object, so
			// Java works on that same rectangle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (bounds);
			__args [1] = new JValue (hitTestable);
			try {

					return JNIEnv.CallBooleanMethod  (Handle, id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_, __args);
			} finally {
			}
		}

		// Delegate cache for the getDataRange callback; its Func takes the boolean argument as
		// bool and returns the range handle.
		static Delegate cb_getDataRange_Z;
#pragma warning disable 0169
		static Delegate GetGetDataRange_ZHandler ()
		{
			if (cb_getDataRange_Z == null)
				cb_getDataRange_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetDataRange_Z);
			return cb_getDataRange_Z;
		}

		// forceCacheUpdate is passed through unchanged. What it invalidates is decided by the Java
		// implementation or by the managed override.
		static IntPtr n_GetDataRange_Z (IntPtr jnienv, IntPtr native__this, bool forceCacheUpdate)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDataRange (forceCacheUpdate));
		}
#pragma warning restore 0169

		// Method ID for getDataRange(boolean). GetDataRange overrides AxisCore's member and also
		// registers a connector, so a managed override is reached by Java callers as well as
		// managed ones.
		static IntPtr id_getDataRange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getDataRange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getDataRange", "(Z)Lcom/scichart/data/model/IRange;", "GetGetDataRange_ZHandler")]
		public override unsafe global::SciChart.Data.Model.IRange GetDataRange (bool forceCacheUpdate)
		{
			if (id_getDataRange_Z == IntPtr.Zero)
				id_getDataRange_Z = JNIEnv.GetMethodID (class_ref, "getDataRange", "(Z)Lcom/scichart/data/model/IRange;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (forceCacheUpdate);
			try {
				// Same recursion guard as the other overridable members; for a subclass the Java
				// base getDataRange runs with forceCacheUpdate passed through unchanged.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getDataRange_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataRange", "(Z)Lcom/scichart/data/model/IRange;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Method ID for getMaximumRange(boolean), looked up on first use.
		static IntPtr id_getMaximumRange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getMaximumRange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getMaximumRange", "(Z)Lcom/scichart/data/model/IRange;", "")]
		public sealed override unsafe global::SciChart.Data.Model.IRange GetMaximumRange (bool forceCacheUpdate)
		{
			if (id_getMaximumRange_Z == IntPtr.Zero)
				id_getMaximumRange_Z = JNIEnv.GetMethodID (class_ref, "getMaximumRange", "(Z)Lcom/scichart/data/model/IRange;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (forceCacheUpdate);
			try {

					// Sealed and called virtually: the maximum range cannot be customised from
					// managed code, only by Java subclasses.
					return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getMaximumRange_Z, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Method ID for getWindowedYRange; generic type arguments are erased in JNI descriptors,
		// so the parameter appears only as Ljava/util/Map; even though Java declares a Map of
		// String to ICoordinateCalculator.
		static IntPtr id_getWindowedYRange_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='getWindowedYRange' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.scichart.charting.numerics.coordinateCalculators.ICoordinateCalculator&gt;']]"
		[Register ("getWindowedYRange", "(Ljava/util/Map;)Lcom/scichart/data/model/IRange;", "")]
		public unsafe global::SciChart.Data.Model.IRange GetWindowedYRange (global::System.Collections.Generic.IDictionary<string, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> xCoordCalcs)
		{
			if (id_getWindowedYRange_Ljava_util_Map_ == IntPtr.Zero)
				id_getWindowedYRange_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "getWindowedYRange", "(Ljava/util/Map;)Lcom/scichart/data/model/IRange;");
			// The managed dictionary is marshalled into a java.util.Map local reference. It must
			// be deleted in the finally block even if the call throws, otherwise the local
			// reference table grows.
			IntPtr native_xCoordCalcs = global::Android.Runtime.JavaDictionary<string, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator>.ToLocalJniHandle (xCoordCalcs);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_xCoordCalcs);
				// The argument buffer is stackalloc'd inside the try block, after the map is
				// converted, so it holds the converted handle rather than the managed dictionary.
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getWindowedYRange_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_xCoordCalcs);
			}
		}

		// Delegate cache for the hitTest callback; the Func passes the Comparable handle and
		// returns the AxisInfo handle.
		static Delegate cb_hitTest_Ljava_lang_Comparable_;
#pragma warning disable 0169
		static Delegate GetHitTest_Ljava_lang_Comparable_Handler ()
		{
			if (cb_hitTest_Ljava_lang_Comparable_ == null)
				cb_hitTest_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_HitTest_Ljava_lang_Comparable_);
			return cb_hitTest_Ljava_lang_Comparable_;
		}

		static IntPtr n_HitTest_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java argument is typed as a Comparable of the axis type parameter. Managed code
			// only sees it as IComparable, so overrides must check the concrete type themselves.
			global::Java.Lang.IComparable value = global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (native_value, JniHandleOwnership.DoNotTransfer);
			// The AxisInfo the managed HitTest returns becomes a new local reference for Java; a
			// null AxisInfo becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.HitTest (value));
		}
#pragma warning restore 0169

		// Method ID for hitTest; the descriptor uses the erased parameter type
		// Ljava/lang/Comparable; although Java declares a bounded wildcard generic.
		static IntPtr id_hitTest_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='hitTest' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable&lt;? extends java.lang.Comparable&lt;? super T&gt;&gt;']]"
		[Register ("hitTest", "(Ljava/lang/Comparable;)Lcom/scichart/charting/visuals/axes/AxisInfo;", "GetHitTest_Ljava_lang_Comparable_Handler")]
		public virtual unsafe global::SciChart.Charting.Visuals.Axes.AxisInfo HitTest (global::Java.Lang.IComparable value)
		{
			if (id_hitTest_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_hitTest_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "hitTest", "(Ljava/lang/Comparable;)Lcom/scichart/charting/visuals/axes/AxisInfo;");
			JValue* __args = stackalloc JValue [1];
			// The value goes to Java as its handle, zero for null, with no type check against the
			// axis type parameter on this side.
			__args [0] = new JValue (value);
			try {
				// Overrides of HitTest are reached from Java through n_HitTest. This guard keeps
				// base.HitTest from re-entering the override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisInfo> (JNIEnv.CallObjectMethod  (Handle, id_hitTest_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hitTest", "(Ljava/lang/Comparable;)Lcom/scichart/charting/visuals/axes/AxisInfo;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Delegate cache for the invalidateElement callback; an Action type because the Java
		// method returns void.
		static Delegate cb_invalidateElement_Z;
#pragma warning disable 0169
		static Delegate GetInvalidateElement_ZHandler ()
		{
			if (cb_invalidateElement_Z == null)
				cb_invalidateElement_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_InvalidateElement_Z);
			return cb_invalidateElement_Z;
		}

		// Called by Java when invalidateElement runs on a subclass overriding InvalidateElement;
		// isAxisDirty arrives as bool and is forwarded unchanged.
		static void n_InvalidateElement_Z (IntPtr jnienv, IntPtr native__this, bool isAxisDirty)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateElement (isAxisDirty);
		}
#pragma warning restore 0169

		// Method ID for invalidateElement(boolean). InvalidateElement overrides the AxisCore
		// member and also registers a connector, so overriding it reroutes both managed and Java
		// callers.
		static IntPtr id_invalidateElement_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='invalidateElement' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("invalidateElement", "(Z)V", "GetInvalidateElement_ZHandler")]
		public override unsafe void InvalidateElement (bool isAxisDirty)
		{
			if (id_invalidateElement_Z == IntPtr.Zero)
				id_invalidateElement_Z = JNIEnv.GetMethodID (class_ref, "invalidateElement", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isAxisDirty);
			try {

					// Called from Java through n_InvalidateElement_Z when overridden. The guard
					// stops base calls from looping back into the managed override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_invalidateElement_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateElement", "(Z)V"), __args);
			} finally {
			}
		}

		// Method ID for the two-float isPointWithinBounds overload; descriptor (FF)Z means two
		// floats in and a boolean out.
		static IntPtr id_isPointWithinBounds_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='isPointWithinBounds' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("isPointWithinBounds", "(FF)Z", "")]
		public unsafe bool IsPointWithinBounds (float x, float y)
		{
			if (id_isPointWithinBounds_FF == IntPtr.Zero)
				id_isPointWithinBounds_FF = JNIEnv.GetMethodID (class_ref, "isPointWithinBounds", "(FF)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			try {

					// x and y go to Java unchanged; no coordinate conversion happens here.
					return JNIEnv.CallBooleanMethod  (Handle, id_isPointWithinBounds_FF, __args);
			} finally {
			}
		}

		// Method ID for the overload with an IHitTestable: two floats and an object in, boolean
		// out.
		static IntPtr id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='isPointWithinBounds' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("isPointWithinBounds", "(FFLcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool IsPointWithinBounds (float x, float y, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "isPointWithinBounds", "(FFLcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			__args [2] = new JValue (hitTestable);
			try {

					return JNIEnv.CallBooleanMethod  (Handle, id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_, __args);
			} finally {
			}
		}

		// Delegate cache for the layoutArea callback; four int parameters follow JNIEnv and this.
		static Delegate cb_layoutArea_IIII;
#pragma warning disable 0169
		static Delegate GetLayoutArea_IIIIHandler ()
		{
			if (cb_layoutArea_IIII == null)
				cb_layoutArea_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_LayoutArea_IIII);
			return cb_layoutArea_IIII;
		}

		static void n_LayoutArea_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int right, int bottom)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Arguments are forwarded in Java order: left, top, right, bottom.
			__this.LayoutArea (left, top, right, bottom);
		}
#pragma warning restore 0169

		// Method ID for layoutArea(int, int, int, int).
		static IntPtr id_layoutArea_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='layoutArea' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("layoutArea", "(IIII)V", "GetLayoutArea_IIIIHandler")]
		public virtual unsafe void LayoutArea (int left, int top, int right, int bottom)
		{
			if (id_layoutArea_IIII == IntPtr.Zero)
				id_layoutArea_IIII = JNIEnv.GetMethodID (class_ref, "layoutArea", "(IIII)V");
			// Four slots, one per edge, in left, top, right, bottom order to match (IIII)V;
			// swapping two arguments would not be caught, since all four are ints.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (left);
			__args [1] = new JValue (top);
			__args [2] = new JValue (right);
			__args [3] = new JValue (bottom);
			try {

					// A managed LayoutArea override that skips calling base also skips the Java
					// layout of this axis.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_layoutArea_IIII, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "layoutArea", "(IIII)V"), __args);
			} finally {
			}
		}

		// Method ID for the two-argument onDraw. Neither onDraw overload registers a connector,
		// and neither is virtual in this type.
		static IntPtr id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onDraw' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D']]"
		[Register ("onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V", "")]
		public unsafe void OnDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager)
		{
			if (id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ == IntPtr.Zero)
				id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			try {

					// No connector is registered for this overload, so a managed method with the
					// same signature in a subclass is never called from Java.
					JNIEnv.CallVoidMethod  (Handle, id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_, __args);
			} finally {
			}
		}

		// Method ID for the three-argument onDraw, which adds the RenderOperationLayers argument
		// after the render context and asset manager.
		static IntPtr id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onDraw' and count(parameter)=3 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[3][@type='com.scichart.charting.visuals.rendering.RenderOperationLayers']]"
		[Register ("onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderOperationLayers;)V", "")]
		public unsafe void OnDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.Rendering.RenderOperationLayers drawingLayers)
		{
			if (id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ == IntPtr.Zero)
				id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderOperationLayers;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			__args [2] = new JValue (drawingLayers);
			try {

					// A plain virtual Java call, so dispatch on the Java side follows the Java
					// object's own class.
					JNIEnv.CallVoidMethod  (Handle, id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_, __args);
			} finally {
			}
		}

		// Delegate cache for the onDrawAxis callback; an Action type because drawing returns
		// nothing.
		static Delegate cb_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
#pragma warning disable 0169
		static Delegate GetOnDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Handler ()
		{
			if (cb_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ == null)
				cb_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_);
			return cb_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
		}

		// Wraps the render context and asset manager without taking ownership, since their
		// references belong to the Java drawing call, and invokes the managed OnDrawAxis.
		static void n_OnDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_assetManager)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IRenderContext2D renderContext = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IAssetManager2D assetManager = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager, JniHandleOwnership.DoNotTransfer);
			__this.OnDrawAxis (renderContext, assetManager);
		}
#pragma warning restore 0169

		// Method ID for onDrawAxis(IRenderContext2D, IAssetManager2D).
		static IntPtr id_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onDrawAxis' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D']]"
		[Register ("onDrawAxis", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V", "GetOnDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Handler")]
		protected virtual unsafe void OnDrawAxis (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager)
		{
			if (id_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ == IntPtr.Zero)
				id_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ = JNIEnv.GetMethodID (class_ref, "onDrawAxis", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			try {

					// OnDrawAxis can be overridden; Java reaches the override through the
					// registered connector.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_onDrawAxis_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDrawAxis", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V"), __args);
			} finally {
			}
		}

		// Delegate cache for the onDrawGridLines callback, carrying three object handles after
		// JNIEnv and this.
		static Delegate cb_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_;
#pragma warning disable 0169
		static Delegate GetOnDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_Handler ()
		{
			if (cb_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ == null)
				cb_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_);
			return cb_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_;
		}

		// All three drawing arguments are wrapped with DoNotTransfer, so their JNI references stay
		// owned by the Java caller.
		static void n_OnDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_assetManager, IntPtr native_drawingLayers)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IRenderContext2D renderContext = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Drawing.Common.IAssetManager2D assetManager = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Rendering.RenderOperationLayers drawingLayers = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderOperationLayers> (native_drawingLayers, JniHandleOwnership.DoNotTransfer);
			__this.OnDrawGridLines (renderContext, assetManager, drawingLayers);
		}
#pragma warning restore 0169

		// Method ID for onDrawGridLines with the three drawing arguments.
		static IntPtr id_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onDrawGridLines' and count(parameter)=3 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[3][@type='com.scichart.charting.visuals.rendering.RenderOperationLayers']]"
		[Register ("onDrawGridLines", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderOperationLayers;)V", "GetOnDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_Handler")]
		protected virtual unsafe void OnDrawGridLines (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.Rendering.RenderOperationLayers drawingLayers)
		{
			if (id_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ == IntPtr.Zero)
				id_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_ = JNIEnv.GetMethodID (class_ref, "onDrawGridLines", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderOperationLayers;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			__args [2] = new JValue (drawingLayers);
			try {

					// Gridline drawing is overridable separately from axis drawing. The
					// drawingLayers value is forwarded unchanged.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_onDrawGridLines_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderOperationLayers_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDrawGridLines", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderOperationLayers;)V"), __args);
			} finally {
			}
		}

		// Delegate cache for the onParentSurfaceResized callback.
		static Delegate cb_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_;
#pragma warning disable 0169
		static Delegate GetOnParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_Handler ()
		{
			if (cb_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ == null)
				cb_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_);
			return cb_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_;
		}

		// Wraps the ResizedMessage from Java without taking ownership and passes it to the managed
		// OnParentSurfaceResized.
		static void n_OnParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resizedMessage)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Utility.ResizedMessage resizedMessage = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.ResizedMessage> (native_resizedMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnParentSurfaceResized (resizedMessage);
		}
#pragma warning restore 0169

		// Method ID for onParentSurfaceResized(ResizedMessage).
		static IntPtr id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onParentSurfaceResized' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.utility.ResizedMessage']]"
		[Register ("onParentSurfaceResized", "(Lcom/scichart/charting/utility/ResizedMessage;)V", "GetOnParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_Handler")]
		public virtual unsafe void OnParentSurfaceResized (global::SciChart.Charting.Utility.ResizedMessage resizedMessage)
		{
			if (id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ == IntPtr.Zero)
				id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ = JNIEnv.GetMethodID (class_ref, "onParentSurfaceResized", "(Lcom/scichart/charting/utility/ResizedMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (resizedMessage);
			try {

					// Resize notifications from Java reach managed overrides through
					// n_OnParentSurfaceResized. A base call must go nonvirtually, as done here.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onParentSurfaceResized", "(Lcom/scichart/charting/utility/ResizedMessage;)V"), __args);
			} finally {
			}
		}

		// Delegate cache for onRenderSurfaceChanged; the Action carries only JNIEnv and this
		// because the Java method takes no arguments.
		static Delegate cb_onRenderSurfaceChanged;
#pragma warning disable 0169
		static Delegate GetOnRenderSurfaceChangedHandler ()
		{
			if (cb_onRenderSurfaceChanged == null)
				cb_onRenderSurfaceChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderSurfaceChanged);
			return cb_onRenderSurfaceChanged;
		}

		// Java calls this on subclasses that override OnRenderSurfaceChanged; there are no
		// arguments to convert.
		static void n_OnRenderSurfaceChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRenderSurfaceChanged ();
		}
#pragma warning restore 0169

		// Method ID for onRenderSurfaceChanged, descriptor ()V.
		static IntPtr id_onRenderSurfaceChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onRenderSurfaceChanged' and count(parameter)=0]"
		[Register ("onRenderSurfaceChanged", "()V", "GetOnRenderSurfaceChangedHandler")]
		public virtual void OnRenderSurfaceChanged ()
		{
			if (id_onRenderSurfaceChanged == IntPtr.Zero)
				id_onRenderSurfaceChanged = JNIEnv.GetMethodID (class_ref, "onRenderSurfaceChanged", "()V");
			try {
				// No argument buffer is needed; the nonvirtual branch still resolves the method ID
				// on ThresholdClass in each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onRenderSurfaceChanged);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRenderSurfaceChanged", "()V"));
			} finally {
			}
		}

		// Delegate cache for onSizeChanged; four ints follow JNIEnv and this.
		static Delegate cb_onSizeChanged_IIII;
#pragma warning disable 0169
		static Delegate GetOnSizeChanged_IIIIHandler ()
		{
			if (cb_onSizeChanged_IIII == null)
				cb_onSizeChanged_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnSizeChanged_IIII);
			return cb_onSizeChanged_IIII;
		}

		static void n_OnSizeChanged_IIII (IntPtr jnienv, IntPtr native__this, int w, int h, int oldw, int oldh)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The parameter order matches the Android View convention: new width, new height, old
			// width, old height.
			__this.OnSizeChanged (w, h, oldw, oldh);
		}
#pragma warning restore 0169

		// Method ID for onSizeChanged(int, int, int, int).
		static IntPtr id_onSizeChanged_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onSizeChanged' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("onSizeChanged", "(IIII)V", "GetOnSizeChanged_IIIIHandler")]
		protected virtual unsafe void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			if (id_onSizeChanged_IIII == IntPtr.Zero)
				id_onSizeChanged_IIII = JNIEnv.GetMethodID (class_ref, "onSizeChanged", "(IIII)V");
			// Worked example: a resize from 400 by 80 to 600 by 80 fills the slots with 600, 80,
			// 400, 80, new size first.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (w);
			__args [1] = new JValue (h);
			__args [2] = new JValue (oldw);
			__args [3] = new JValue (oldh);
			try {

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_onSizeChanged_IIII, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSizeChanged", "(IIII)V"), __args);
			} finally {
			}
		}

		// Delegate cache for onUpdateMeasure.
		static Delegate cb_onUpdateMeasure;
#pragma warning disable 0169
		static Delegate GetOnUpdateMeasureHandler ()
		{
			if (cb_onUpdateMeasure == null)
				cb_onUpdateMeasure = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUpdateMeasure);
			return cb_onUpdateMeasure;
		}

		// Runs the managed OnUpdateMeasure when Java calls onUpdateMeasure on an overriding
		// subclass.
		static void n_OnUpdateMeasure (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpdateMeasure ();
		}
#pragma warning restore 0169

		// Method ID for onUpdateMeasure, descriptor ()V.
		static IntPtr id_onUpdateMeasure;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='onUpdateMeasure' and count(parameter)=0]"
		[Register ("onUpdateMeasure", "()V", "GetOnUpdateMeasureHandler")]
		protected virtual void OnUpdateMeasure ()
		{
			if (id_onUpdateMeasure == IntPtr.Zero)
				id_onUpdateMeasure = JNIEnv.GetMethodID (class_ref, "onUpdateMeasure", "()V");
			try {
				// Overriding OnUpdateMeasure hooks into measurement. Calling base keeps the Java
				// measurement logic.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onUpdateMeasure);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUpdateMeasure", "()V"));
			} finally {
			}
		}

		// Method ID for recreateCalculator. The managed member is sealed and registers no
		// connector, so it always calls the Java method virtually and cannot be customised from
		// managed code.
		static IntPtr id_recreateCalculator;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='recreateCalculator' and count(parameter)=0]"
		[Register ("recreateCalculator", "()V", "")]
		protected sealed override void RecreateCalculator ()
		{
			if (id_recreateCalculator == IntPtr.Zero)
				id_recreateCalculator = JNIEnv.GetMethodID (class_ref, "recreateCalculator", "()V");
			try {

					JNIEnv.CallVoidMethod  (Handle, id_recreateCalculator);
			} finally {
			}
		}

		// Method ID for scroll(float, ClipMode); the descriptor reads as one float, one ClipMode
		// object and a void result.
		static IntPtr id_scroll_FLcom_scichart_charting_ClipMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='scroll' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='com.scichart.charting.ClipMode']]"
		[Register ("scroll", "(FLcom/scichart/charting/ClipMode;)V", "")]
		public unsafe void Scroll (float pixelsToScroll, ClipMode clipMode)
		{
			if (id_scroll_FLcom_scichart_charting_ClipMode_ == IntPtr.Zero)
				id_scroll_FLcom_scichart_charting_ClipMode_ = JNIEnv.GetMethodID (class_ref, "scroll", "(FLcom/scichart/charting/ClipMode;)V");
			JValue* __args = stackalloc JValue [2];
			// The ClipMode and ClipModeTarget arguments are Java objects; passing null forwards a
			// null reference to Java.
			__args [0] = new JValue (pixelsToScroll);
			__args [1] = new JValue (clipMode);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_scroll_FLcom_scichart_charting_ClipMode_, __args);
			} finally {
			}
		}

		// Method ID for the overload adding a ClipModeTarget; the descriptor gains a second object
		// type before )V.
		static IntPtr id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='scroll' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='com.scichart.charting.ClipMode'] and parameter[3][@type='com.scichart.charting.ClipModeTarget']]"
		[Register ("scroll", "(FLcom/scichart/charting/ClipMode;Lcom/scichart/charting/ClipModeTarget;)V", "")]
		public unsafe void Scroll (float pixelsToScroll, ClipMode clipMode, ClipModeTarget clipTarget)
		{
			if (id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_ == IntPtr.Zero)
				id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_ = JNIEnv.GetMethodID (class_ref, "scroll", "(FLcom/scichart/charting/ClipMode;Lcom/scichart/charting/ClipModeTarget;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (pixelsToScroll);
			__args [1] = new JValue (clipMode);
			__args [2] = new JValue (clipTarget);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_, __args);
			} finally {
			}
		}

		// Method ID for the four-argument scroll; the trailing J in the descriptor is the JNI code
		// for a long, here the duration.
		static IntPtr id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='scroll' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='com.scichart.charting.ClipMode'] and parameter[3][@type='com.scichart.charting.ClipModeTarget'] and parameter[4][@type='long']]"
		[Register ("scroll", "(FLcom/scichart/charting/ClipMode;Lcom/scichart/charting/ClipModeTarget;J)V", "")]
		public unsafe void Scroll (float pixelsToScroll, ClipMode clipMode, ClipModeTarget clipTarget, long duration)
		{
			if (id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_J == IntPtr.Zero)
				id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_J = JNIEnv.GetMethodID (class_ref, "scroll", "(FLcom/scichart/charting/ClipMode;Lcom/scichart/charting/ClipModeTarget;J)V");
			// Four slots in descriptor order: pixels as a float, the two Java objects as handles,
			// and the duration as a long.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (pixelsToScroll);
			__args [1] = new JValue (clipMode);
			__args [2] = new JValue (clipTarget);
			__args [3] = new JValue (duration);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_scroll_FLcom_scichart_charting_ClipMode_Lcom_scichart_charting_ClipModeTarget_J, __args);
			} finally {
			}
		}

		// Method ID for scroll(float, ClipMode, long), with no ClipModeTarget; its descriptor ends
		// in ;J)V.
		static IntPtr id_scroll_FLcom_scichart_charting_ClipMode_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='scroll' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='com.scichart.charting.ClipMode'] and parameter[3][@type='long']]"
		[Register ("scroll", "(FLcom/scichart/charting/ClipMode;J)V", "")]
		public unsafe void Scroll (float pixelsToScroll, ClipMode clipMode, long duration)
		{
			if (id_scroll_FLcom_scichart_charting_ClipMode_J == IntPtr.Zero)
				id_scroll_FLcom_scichart_charting_ClipMode_J = JNIEnv.GetMethodID (class_ref, "scroll", "(FLcom/scichart/charting/ClipMode;J)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (pixelsToScroll);
			__args [1] = new JValue (clipMode);
			__args [2] = new JValue (duration);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_scroll_FLcom_scichart_charting_ClipMode_J, __args);
			} finally {
			}
		}


		// Method ID for setAxisLayoutManager; the member is protected, so only subclasses can call
		// it from managed code, and the call goes straight to Java.
		static IntPtr id_setAxisLayoutManager_Lcom_scichart_charting_visuals_axes_IAxisLayoutManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisLayoutManager' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisLayoutManager']]"
		[Register ("setAxisLayoutManager", "(Lcom/scichart/charting/visuals/axes/IAxisLayoutManager;)V", "")]
		protected unsafe void SetAxisLayoutManager (global::SciChart.Charting.Visuals.Axes.IAxisLayoutManager axisLayoutManager)
		{
			if (id_setAxisLayoutManager_Lcom_scichart_charting_visuals_axes_IAxisLayoutManager_ == IntPtr.Zero)
				id_setAxisLayoutManager_Lcom_scichart_charting_visuals_axes_IAxisLayoutManager_ = JNIEnv.GetMethodID (class_ref, "setAxisLayoutManager", "(Lcom/scichart/charting/visuals/axes/IAxisLayoutManager;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisLayoutManager);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setAxisLayoutManager_Lcom_scichart_charting_visuals_axes_IAxisLayoutManager_, __args);
			} finally {
			}
		}

		// Method ID for setAxisRenderer, another protected setter with no matching getter in this
		// type.
		static IntPtr id_setAxisRenderer_Lcom_scichart_charting_visuals_axes_IAxisRenderer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisRenderer' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisRenderer']]"
		[Register ("setAxisRenderer", "(Lcom/scichart/charting/visuals/axes/IAxisRenderer;)V", "")]
		protected unsafe void SetAxisRenderer (global::SciChart.Charting.Visuals.Axes.IAxisRenderer axisRenderer)
		{
			if (id_setAxisRenderer_Lcom_scichart_charting_visuals_axes_IAxisRenderer_ == IntPtr.Zero)
				id_setAxisRenderer_Lcom_scichart_charting_visuals_axes_IAxisRenderer_ = JNIEnv.GetMethodID (class_ref, "setAxisRenderer", "(Lcom/scichart/charting/visuals/axes/IAxisRenderer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisRenderer);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setAxisRenderer_Lcom_scichart_charting_visuals_axes_IAxisRenderer_, __args);
			} finally {
			}
		}

		// Method ID for the one-int setAxisTitleMargins overload, descriptor (I)V.
		static IntPtr id_setAxisTitleMargins_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTitleMargins' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAxisTitleMargins", "(I)V", "")]
		public unsafe void SetAxisTitleMargins (int margin)
		{
			if (id_setAxisTitleMargins_I == IntPtr.Zero)
				id_setAxisTitleMargins_I = JNIEnv.GetMethodID (class_ref, "setAxisTitleMargins", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (margin);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setAxisTitleMargins_I, __args);
			} finally {
			}
		}

		// Method ID for the four-int setAxisTitleMargins overload, descriptor (IIII)V.
		static IntPtr id_setAxisTitleMargins_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTitleMargins' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setAxisTitleMargins", "(IIII)V", "")]
		public unsafe void SetAxisTitleMargins (int left, int top, int right, int bottom)
		{
			if (id_setAxisTitleMargins_IIII == IntPtr.Zero)
				id_setAxisTitleMargins_IIII = JNIEnv.GetMethodID (class_ref, "setAxisTitleMargins", "(IIII)V");
			// Slots are filled left, top, right, bottom; for margins of 4, 8, 4 and 0 the Java
			// method receives exactly those four ints in that order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (left);
			__args [1] = new JValue (top);
			__args [2] = new JValue (right);
			__args [3] = new JValue (bottom);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setAxisTitleMargins_IIII, __args);
			} finally {
			}
		}

		// Method ID for setAxisTitleRenderer; protected and forwarded to Java with the renderer's
		// handle.
		static IntPtr id_setAxisTitleRenderer_Lcom_scichart_charting_visuals_axes_IAxisTitleRenderer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setAxisTitleRenderer' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisTitleRenderer']]"
		[Register ("setAxisTitleRenderer", "(Lcom/scichart/charting/visuals/axes/IAxisTitleRenderer;)V", "")]
		protected unsafe void SetAxisTitleRenderer (global::SciChart.Charting.Visuals.Axes.IAxisTitleRenderer axisTitleRenderer)
		{
			if (id_setAxisTitleRenderer_Lcom_scichart_charting_visuals_axes_IAxisTitleRenderer_ == IntPtr.Zero)
				id_setAxisTitleRenderer_Lcom_scichart_charting_visuals_axes_IAxisTitleRenderer_ = JNIEnv.GetMethodID (class_ref, "setAxisTitleRenderer", "(Lcom/scichart/charting/visuals/axes/IAxisTitleRenderer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisTitleRenderer);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setAxisTitleRenderer_Lcom_scichart_charting_visuals_axes_IAxisTitleRenderer_, __args);
			} finally {
			}
		}

		// Method ID for setGridLinesRenderer; like the other protected renderer setters it
		// registers no connector.
		static IntPtr id_setGridLinesRenderer_Lcom_scichart_charting_visuals_axes_IAxisGridLinesRenderer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setGridLinesRenderer' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisGridLinesRenderer']]"
		[Register ("setGridLinesRenderer", "(Lcom/scichart/charting/visuals/axes/IAxisGridLinesRenderer;)V", "")]
		protected unsafe void SetGridLinesRenderer (global::SciChart.Charting.Visuals.Axes.IAxisGridLinesRenderer gridLinesRenderer)
		{
			if (id_setGridLinesRenderer_Lcom_scichart_charting_visuals_axes_IAxisGridLinesRenderer_ == IntPtr.Zero)
				id_setGridLinesRenderer_Lcom_scichart_charting_visuals_axes_IAxisGridLinesRenderer_ = JNIEnv.GetMethodID (class_ref, "setGridLinesRenderer", "(Lcom/scichart/charting/visuals/axes/IAxisGridLinesRenderer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (gridLinesRenderer);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setGridLinesRenderer_Lcom_scichart_charting_visuals_axes_IAxisGridLinesRenderer_, __args);
			} finally {
			}
		}

		// Method ID for the deprecated one-int setMargins; the Obsolete attribute gives callers a
		// build warning, but the call still reaches Java.
		static IntPtr id_setMargins_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setMargins' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMargins", "(I)V", "")]
		[Obsolete ("deprecated")]
		public unsafe void SetMargins (int margin)
		{
			if (id_setMargins_I == IntPtr.Zero)
				id_setMargins_I = JNIEnv.GetMethodID (class_ref, "setMargins", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (margin);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setMargins_I, __args);
			} finally {
			}
		}

		// Method ID for the deprecated four-int setMargins, signature (IIII)V.
		static IntPtr id_setMargins_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setMargins' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setMargins", "(IIII)V", "")]
		[Obsolete ("deprecated")]
		public unsafe void SetMargins (int left, int top, int right, int bottom)
		{
			if (id_setMargins_IIII == IntPtr.Zero)
				id_setMargins_IIII = JNIEnv.GetMethodID (class_ref, "setMargins", "(IIII)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (left);
			__args [1] = new JValue (top);
			__args [2] = new JValue (right);
			__args [3] = new JValue (bottom);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setMargins_IIII, __args);
			} finally {
			}
		}

		// Method ID for setRangeCalculationHelper, a protected setter that forwards the helper's
		// handle.
		static IntPtr id_setRangeCalculationHelper_Lcom_scichart_charting_visuals_axes_rangeCalculators_IRangeCalculationHelper_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='setRangeCalculationHelper' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.rangeCalculators.IRangeCalculationHelper']]"
		[Register ("setRangeCalculationHelper", "(Lcom/scichart/charting/visuals/axes/rangeCalculators/IRangeCalculationHelper;)V", "")]
		protected unsafe void SetRangeCalculationHelper (global::SciChart.Charting.Visuals.Axes.RangeCalculators.IRangeCalculationHelper rangeCalculationHelper)
		{
			if (id_setRangeCalculationHelper_Lcom_scichart_charting_visuals_axes_rangeCalculators_IRangeCalculationHelper_ == IntPtr.Zero)
				id_setRangeCalculationHelper_Lcom_scichart_charting_visuals_axes_rangeCalculators_IRangeCalculationHelper_ = JNIEnv.GetMethodID (class_ref, "setRangeCalculationHelper", "(Lcom/scichart/charting/visuals/axes/rangeCalculators/IRangeCalculationHelper;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rangeCalculationHelper);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_setRangeCalculationHelper_Lcom_scichart_charting_visuals_axes_rangeCalculators_IRangeCalculationHelper_, __args);
			} finally {
			}
		}

		// Method ID for translatePoint(PointF, IHitTestable), whose descriptor ends in )Z for the
		// boolean result.
		static IntPtr id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='translatePoint' and count(parameter)=2 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("translatePoint", "(Landroid/graphics/PointF;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool TranslatePoint (global::Android.Graphics.PointF point, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "translatePoint", "(Landroid/graphics/PointF;Lcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (point);
			__args [1] = new JValue (hitTestable);
			try {

					// The point is passed by reference, so Java can update it in place; check the
					// returned flag before using the point.
					return JNIEnv.CallBooleanMethod  (Handle, id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_, __args);
			} finally {
			}
		}

		// Method ID for update(IAssetManager2D, RenderPassState). Update is not virtual here;
		// UpdateCore further down is the overridable member.
		static IntPtr id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='update' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IAssetManager2D'] and parameter[2][@type='com.scichart.charting.visuals.rendering.RenderPassState']]"
		[Register ("update", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V", "")]
		public unsafe void Update (global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.Rendering.RenderPassState renderPassState)
		{
			if (id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == IntPtr.Zero)
				id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (assetManager);
			__args [1] = new JValue (renderPassState);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_update_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_, __args);
			} finally {
			}
		}

		// Method ID for updateAxisMeasurements, a no-argument void call.
		static IntPtr id_updateAxisMeasurements;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='updateAxisMeasurements' and count(parameter)=0]"
		[Register ("updateAxisMeasurements", "()V", "")]
		public void UpdateAxisMeasurements ()
		{
			if (id_updateAxisMeasurements == IntPtr.Zero)
				id_updateAxisMeasurements = JNIEnv.GetMethodID (class_ref, "updateAxisMeasurements", "()V");
			try {

					// Not virtual in managed code and called virtually on the Java side.
					JNIEnv.CallVoidMethod  (Handle, id_updateAxisMeasurements);
			} finally {
			}
		}

		// Delegate cache for the updateAxisParams callback.
		static Delegate cb_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_;
#pragma warning disable 0169
		static Delegate GetUpdateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_Handler ()
		{
			if (cb_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_ == null)
				cb_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_);
			return cb_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_;
		}

		// Wraps the AxisParams without taking ownership and hands it to the managed
		// UpdateAxisParams.
		static void n_UpdateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axisParams)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.AxisParams axisParams = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisParams> (native_axisParams, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAxisParams (axisParams);
		}
#pragma warning restore 0169

		// Both the connector and the nonvirtual base call use the same JNI signature. Renaming
		// either side breaks the override routing.
		static IntPtr id_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='updateAxisParams' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.AxisParams']]"
		[Register ("updateAxisParams", "(Lcom/scichart/charting/visuals/axes/AxisParams;)V", "GetUpdateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_Handler")]
		protected virtual unsafe void UpdateAxisParams (global::SciChart.Charting.Visuals.Axes.AxisParams axisParams)
		{
			if (id_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_ == IntPtr.Zero)
				id_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_ = JNIEnv.GetMethodID (class_ref, "updateAxisParams", "(Lcom/scichart/charting/visuals/axes/AxisParams;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisParams);
			try {

					// UpdateAxisParams receives a Java-owned AxisParams. An override may change it
					// in place, but it must not keep it as if it owned it.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_updateAxisParams_Lcom_scichart_charting_visuals_axes_AxisParams_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateAxisParams", "(Lcom/scichart/charting/visuals/axes/AxisParams;)V"), __args);
			} finally {
			}
		}

		// Delegate cache for the updateCore callback.
		static Delegate cb_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
#pragma warning disable 0169
		static Delegate GetUpdateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_Handler ()
		{
			if (cb_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == null)
				cb_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_);
			return cb_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		}

		// Entry point for Java calling updateCore on an overriding subclass; the RenderPassState
		// is wrapped without taking ownership.
		static void n_UpdateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderPassState)
		{
			global::SciChart.Charting.Visuals.Axes.AxisBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Rendering.RenderPassState renderPassState = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderPassState> (native_renderPassState, JniHandleOwnership.DoNotTransfer);
			__this.UpdateCore (renderPassState);
		}
#pragma warning restore 0169

		// Method ID for updateCore(RenderPassState).
		static IntPtr id_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='updateCore' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.rendering.RenderPassState']]"
		[Register ("updateCore", "(Lcom/scichart/charting/visuals/rendering/RenderPassState;)V", "GetUpdateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_Handler")]
		public virtual unsafe void UpdateCore (global::SciChart.Charting.Visuals.Rendering.RenderPassState renderPassState)
		{
			if (id_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == IntPtr.Zero)
				id_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNIEnv.GetMethodID (class_ref, "updateCore", "(Lcom/scichart/charting/visuals/rendering/RenderPassState;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (renderPassState);
			try {

					// UpdateCore is public and virtual; the guard matters because base calls come
					// from managed overrides.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_updateCore_Lcom_scichart_charting_visuals_rendering_RenderPassState_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateCore", "(Lcom/scichart/charting/visuals/rendering/RenderPassState;)V"), __args);
			} finally {
			}
		}

		// Method ID for zoom(float, float), descriptor (FF)V.
		static IntPtr id_zoom_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='zoom' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("zoom", "(FF)V", "")]
		public unsafe void Zoom (float fromCoordinate, float toCoordinate)
		{
			if (id_zoom_FF == IntPtr.Zero)
				id_zoom_FF = JNIEnv.GetMethodID (class_ref, "zoom", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			// The two coordinates go in the order given; no check is made here that fromCoordinate
			// is below toCoordinate.
			__args [0] = new JValue (fromCoordinate);
			__args [1] = new JValue (toCoordinate);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_zoom_FF, __args);
			} finally {
			}
		}

		// Method ID for zoom with a duration; the J in (FFJ)V is the long duration.
		static IntPtr id_zoom_FFJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='zoom' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='long']]"
		[Register ("zoom", "(FFJ)V", "")]
		public unsafe void Zoom (float fromCoordinate, float toCoordinate, long duration)
		{
			if (id_zoom_FFJ == IntPtr.Zero)
				id_zoom_FFJ = JNIEnv.GetMethodID (class_ref, "zoom", "(FFJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (fromCoordinate);
			__args [1] = new JValue (toCoordinate);
			__args [2] = new JValue (duration);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_zoom_FFJ, __args);
			} finally {
			}
		}

		// Method ID for zoomBy(double, double), descriptor (DD)V.
		static IntPtr id_zoomBy_DD;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='zoomBy' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("zoomBy", "(DD)V", "")]
		public unsafe void ZoomBy (double minFraction, double maxFraction)
		{
			if (id_zoomBy_DD == IntPtr.Zero)
				id_zoomBy_DD = JNIEnv.GetMethodID (class_ref, "zoomBy", "(DD)V");
			JValue* __args = stackalloc JValue [2];
			// The fractions pass to Java as doubles unchanged; there is no range check on this
			// side, so negative or large values reach Java as given.
			__args [0] = new JValue (minFraction);
			__args [1] = new JValue (maxFraction);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_zoomBy_DD, __args);
			} finally {
			}
		}

		// Method ID for zoomBy with a duration: (DDJ)V reads as two doubles and a long in, void
		// result.
		static IntPtr id_zoomBy_DDJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='AxisBase']/method[@name='zoomBy' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='long']]"
		[Register ("zoomBy", "(DDJ)V", "")]
		public unsafe void ZoomBy (double minFraction, double maxFraction, long duration)
		{
			if (id_zoomBy_DDJ == IntPtr.Zero)
				id_zoomBy_DDJ = JNIEnv.GetMethodID (class_ref, "zoomBy", "(DDJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (minFraction);
			__args [1] = new JValue (maxFraction);
			__args [2] = new JValue (duration);
			try {

					JNIEnv.CallVoidMethod  (Handle, id_zoomBy_DDJ, __args);
			} finally {
			}
		}

	}
}
