/*
 * Wraps a Java chart annotation view so C# code can construct it and read or change its state.
 * Every accessor works on the Java object behind Handle through JNI. The protected SmartProperty
 * accessors read and write Java fields directly. The public properties call Java getter and setter
 * methods. Each accessor looks up its field or method ID on first use, keeps it in a cached field,
 * and reuses it afterwards. The constructors create the Java peer and bind it to Handle, so no
 * accessor may run before Handle is set.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SciChart.Charting.LayoutManagers;
using SciChart.Charting.StrategyManager;
using SciChart.Charting.Themes;
using SciChart.Core.Framework;
using Java.Interop;
using Java.Lang;
using Java.Util;


namespace SciChart.Charting.Visuals.Annotations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/annotations/AnnotationBase", DoNotGenerateAcw=true)]
	public abstract partial class AnnotationBase : global::Android.Widget.FrameLayout, ISciChartSurfaceProvider, global::SciChart.Charting.Visuals.Annotations.IAnnotation, global::SciChart.Charting.LayoutManagers.ILayoutManagerListener, global::SciChart.Charting.StrategyManager.IStrategyManagerListener, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Charting.Visuals.IAxesChangeListener, global::SciChart.Charting.Visuals.Annotations.IAdornerProvider, global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IAttachable, global::SciChart.Core.Framework.ISuspendable, IAnnotationContainer, global::SciChart.Core.Framework.IInvalidatableElement, global::SciChart.Charting.Visuals.Annotations.IAnnotationInteractionService
	{
		/// <summary>
		/// Reads and writes the Java field x1Property directly instead of calling a method. The
		/// getter and setter share one cached field ID, resolved against class_ref by field name
		/// and type signature. A Java field that is renamed or has a different type therefore fails
		/// at that first lookup, not when the object is constructed.
		/// </summary>
		[global::Android.Runtime.Register ("x1Property")]
		protected SciChart.Core.Framework.SmartProperty X1Property {
			get {
				// IntPtr.Zero means the ID has not been looked up yet. Whichever of the getter or
				// setter runs first resolves it, and both reuse it from then on.
				if (x1Property_jfieldId == IntPtr.Zero)
					x1Property_jfieldId = JNIEnv.GetFieldID (class_ref, "x1Property", "Lcom/scichart/core/framework/SmartProperty;");
				// GetObjectField returns a local reference, and TransferLocalRef hands it to the
				// wrapper, so the local reference is not deleted here.
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, x1Property_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (x1Property_jfieldId == IntPtr.Zero)
					x1Property_jfieldId = JNIEnv.GetFieldID (class_ref, "x1Property", "Lcom/scichart/core/framework/SmartProperty;");
				// ToLocalJniHandle makes a local reference that SetField does not consume. The
				// finally block deletes it even when SetField throws, so repeated sets do not pile
				// up local references in the current JNI frame.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, x1Property_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Works the same way as X1Property, with the same lazy field-ID lookup and local-reference
		/// cleanup, but for the Java field x2Property.
		/// </summary>
		[global::Android.Runtime.Register ("x2Property")]
		protected SciChart.Core.Framework.SmartProperty X2Property {
			get {
				// This ID is cached separately from the x1Property ID, because each field has its
				// own JNI field ID even though the type signature is the same.
				if (x2Property_jfieldId == IntPtr.Zero)
					x2Property_jfieldId = JNIEnv.GetFieldID (class_ref, "x2Property", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, x2Property_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (x2Property_jfieldId == IntPtr.Zero)
					x2Property_jfieldId = JNIEnv.GetFieldID (class_ref, "x2Property", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, x2Property_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Works the same way as X1Property, but for the Java field xAxisIdProperty.
		/// </summary>
		[global::Android.Runtime.Register ("xAxisIdProperty")]
		protected SciChart.Core.Framework.SmartProperty XAxisIdProperty {
			get {
				if (xAxisIdProperty_jfieldId == IntPtr.Zero)
					xAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "xAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, xAxisIdProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xAxisIdProperty_jfieldId == IntPtr.Zero)
					xAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "xAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// The setter stores whatever reference it is given, including a null handle, and
				// checks nothing on the C# side.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xAxisIdProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Works the same way as X1Property, but for the Java field y1Property.
		/// </summary>
		[global::Android.Runtime.Register ("y1Property")]
		protected SciChart.Core.Framework.SmartProperty Y1Property {
			get {
				if (y1Property_jfieldId == IntPtr.Zero)
					y1Property_jfieldId = JNIEnv.GetFieldID (class_ref, "y1Property", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, y1Property_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (y1Property_jfieldId == IntPtr.Zero)
					y1Property_jfieldId = JNIEnv.GetFieldID (class_ref, "y1Property", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, y1Property_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Works the same way as X1Property, but for the Java field y2Property.
		/// </summary>
		[global::Android.Runtime.Register ("y2Property")]
		protected SciChart.Core.Framework.SmartProperty Y2Property {
			get {
				if (y2Property_jfieldId == IntPtr.Zero)
					y2Property_jfieldId = JNIEnv.GetFieldID (class_ref, "y2Property", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, y2Property_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (y2Property_jfieldId == IntPtr.Zero)
					y2Property_jfieldId = JNIEnv.GetFieldID (class_ref, "y2Property", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, y2Property_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Works the same way as X1Property, but for the Java field yAxisIdProperty.
		/// </summary>
		[global::Android.Runtime.Register ("yAxisIdProperty")]
		protected SciChart.Core.Framework.SmartProperty YAxisIdProperty {
			get {
				if (yAxisIdProperty_jfieldId == IntPtr.Zero)
					yAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "yAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, yAxisIdProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (yAxisIdProperty_jfieldId == IntPtr.Zero)
					yAxisIdProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "yAxisIdProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, yAxisIdProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Differs from the other field accessors only in type. Both the JNI signature and the
		/// wrapper type name SmartPropertyInteger, and they must match the Java field's declared
		/// type or the field-ID lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("zIndexProperty")]
		protected SciChart.Core.Framework.SmartPropertyInteger ZIndexProperty {
			get {
				if (zIndexProperty_jfieldId == IntPtr.Zero)
					zIndexProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "zIndexProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");
				// The wrapper is requested as SmartPropertyInteger. If this type and the signature
				// used in the lookup disagree, the mismatch shows up only when this getter runs.
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartPropertyInteger> (JNIEnv.GetObjectField (Handle, zIndexProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (zIndexProperty_jfieldId == IntPtr.Zero)
					zIndexProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "zIndexProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, zIndexProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		
		/// <summary>
		/// Every field and method ID lookup in this class is resolved against this class reference.
		/// FindClass stores the class handle in java_class_handle after the first call and reuses
		/// it later. The new modifier hides FrameLayout's class_ref, so lookups here target the
		/// annotation class rather than its base.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/annotations/AnnotationBase", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Tells the runtime which Java class this wrapper level knows about. The runtime compares
		/// it with the actual runtime type when deciding how calls made through inherited
		/// FrameLayout members are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Paired with ThresholdClass. Both must name the same class level, or inherited members
		/// could dispatch against the wrong class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnnotationBase); }
		}
		
		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value decides
		/// whether this wrapper takes over the reference it is given or leaves it with the caller.
		/// </summary>
		protected AnnotationBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/constructor[@name='AnnotationBase' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe AnnotationBase (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound, for example when Java created
			// the object and is activating its C# wrapper. Creating another Java object here would
			// leave two peers.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// One JNI argument slot per constructor parameter. The slots must follow the
				// signature order.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// For a C# subclass, the Java object is created from the runtime type rather than
				// class_ref, so Java calls can reach that subclass's overrides. That type must
				// have a Java constructor with this same signature.
				if (GetType () != typeof (AnnotationBase)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split into two steps. StartCreateInstance allocates the object,
					// SetHandle binds it, and only then does FinishCreateInstance run the Java
					// constructor. Any call the constructor makes back into C# therefore finds a
					// wrapper that is already bound.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}
				
				// The constructor method ID is looked up under the name <init>, which is the JNI
				// name for Java constructors. It is looked up once and cached.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// This path uses the class reference and the cached method ID instead of the
				// runtime type and a signature string.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/constructor[@name='AnnotationBase' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		protected unsafe AnnotationBase (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same peer check and two-step creation as the Context constructor. The only
			// difference is that the attribute set is passed as a second JNI argument.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				// The attribute set goes into the slot that matches the AttributeSet position in
				// the signature. Swapping the two slots would hand Java arguments of the wrong
				// type.
				__args [1] = new JValue (attrs);
				if (GetType () != typeof (AnnotationBase)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
					return;
				}
				
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/constructor[@name='AnnotationBase' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		protected unsafe AnnotationBase (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same check and two-step creation again, with a third slot for the default style
			// attribute.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				__args [2] = new JValue (defStyleAttr);
				if (GetType () != typeof (AnnotationBase)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
					return;
				}
				
				// Each constructor overload caches its own method ID, because JNI identifies
				// constructors by their full signature and not only by the name <init>.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			} finally {
			}
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/constructor[@name='AnnotationBase' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		protected unsafe AnnotationBase (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation flow, with four arguments.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				__args [2] = new JValue (defStyleAttr);
				__args [3] = new JValue (defStyleRes);
				if (GetType () != typeof (AnnotationBase)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", __args);
					return;
				}
				
				// This ID is separate from the three-argument constructor's ID, even though both
				// signatures start the same way.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Read-only for subclasses. It calls the Java getter on every read, so it reflects the
		/// current Java state rather than a value cached in C#.
		/// </summary>
		protected IAdornerLayer AdornerLayer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getAdornerLayer' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAdornerLayer", "()Lcom/scichart/charting/visuals/annotations/IAdornerLayer;", "")]
			get {
				// The method ID is resolved from the name and return signature. A change to the
				// Java return type would make this lookup fail.
				if (id_getAdornerLayer == IntPtr.Zero)
					id_getAdornerLayer = JNIEnv.GetMethodID (class_ref, "getAdornerLayer", "()Lcom/scichart/charting/visuals/annotations/IAdornerLayer;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.IAdornerLayer> (JNIEnv.CallObjectMethod (Handle, id_getAdornerLayer), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// The getter and setter cache separate method IDs, because the Java getter and setter are
		/// two distinct methods.
		/// </summary>
		public unsafe SciChart.Charting.Visuals.Annotations.IAnnotationSelectionDrawable AnnotationSelectionDrawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getAnnotationSelectionDrawable' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAnnotationSelectionDrawable", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSelectionDrawable;", "")]
			get {
				if (id_getAnnotationSelectionDrawable == IntPtr.Zero)
					id_getAnnotationSelectionDrawable = JNIEnv.GetMethodID (class_ref, "getAnnotationSelectionDrawable", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSelectionDrawable;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.IAnnotationSelectionDrawable> (JNIEnv.CallObjectMethod (Handle, id_getAnnotationSelectionDrawable), JniHandleOwnership.TransferLocalRef);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setAnnotationSelectionDrawable' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.IAnnotationSelectionDrawable']]"
			[global::Android.Runtime.Register ("setAnnotationSelectionDrawable", "(Lcom/scichart/charting/visuals/annotations/IAnnotationSelectionDrawable;)V", "")]
			set {
				if (id_setAnnotationSelectionDrawable_Lcom_scichart_charting_visuals_annotations_IAnnotationSelectionDrawable_ == IntPtr.Zero)
					id_setAnnotationSelectionDrawable_Lcom_scichart_charting_visuals_annotations_IAnnotationSelectionDrawable_ = JNIEnv.GetMethodID (class_ref, "setAnnotationSelectionDrawable", "(Lcom/scichart/charting/visuals/annotations/IAnnotationSelectionDrawable;)V");
				// The setter passes the value's JNI handle in a one-slot stack array that lasts
				// only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setAnnotationSelectionDrawable_Lcom_scichart_charting_visuals_annotations_IAnnotationSelectionDrawable_, __args);
			}
		}
		
		/// <summary>
		/// AnnotationSurfaceEnum is a Java object, not a C# enum, so it crosses JNI as a reference.
		/// The getter wraps the reference with GetObject, and the setter passes its handle.
		/// </summary>
		public unsafe SciChart.Charting.Visuals.Annotations.AnnotationSurfaceEnum AnnotationSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getAnnotationSurface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAnnotationSurface", "()Lcom/scichart/charting/visuals/annotations/AnnotationSurfaceEnum;", "")]
			get {
				if (id_getAnnotationSurface == IntPtr.Zero)
					id_getAnnotationSurface = JNIEnv.GetMethodID (class_ref, "getAnnotationSurface", "()Lcom/scichart/charting/visuals/annotations/AnnotationSurfaceEnum;");
				// The wrapper type here must match the Java return type named in the method
				// signature above.
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationSurfaceEnum> (JNIEnv.CallObjectMethod (Handle, id_getAnnotationSurface), JniHandleOwnership.TransferLocalRef);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setAnnotationSurface' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.AnnotationSurfaceEnum']]"
			[global::Android.Runtime.Register ("setAnnotationSurface", "(Lcom/scichart/charting/visuals/annotations/AnnotationSurfaceEnum;)V", "")]
			set {
				if (id_setAnnotationSurface_Lcom_scichart_charting_visuals_annotations_AnnotationSurfaceEnum_ == IntPtr.Zero)
					id_setAnnotationSurface_Lcom_scichart_charting_visuals_annotations_AnnotationSurfaceEnum_ = JNIEnv.GetMethodID (class_ref, "setAnnotationSurface", "(Lcom/scichart/charting/visuals/annotations/AnnotationSurfaceEnum;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setAnnotationSurface_Lcom_scichart_charting_visuals_annotations_AnnotationSurfaceEnum_, __args);
			}
		}
		
		/// <summary>
		/// Gets and sets the Java coordinate mode object through its own getter and setter IDs.
		/// This uses the same reference passing as AnnotationSurface.
		/// </summary>
		public unsafe SciChart.Charting.Visuals.Annotations.AnnotationCoordinateMode CoordinateMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getCoordinateMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCoordinateMode", "()Lcom/scichart/charting/visuals/annotations/AnnotationCoordinateMode;", "")]
			get {
				if (id_getCoordinateMode == IntPtr.Zero)
					id_getCoordinateMode = JNIEnv.GetMethodID (class_ref, "getCoordinateMode", "()Lcom/scichart/charting/visuals/annotations/AnnotationCoordinateMode;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationCoordinateMode> (JNIEnv.CallObjectMethod (Handle, id_getCoordinateMode), JniHandleOwnership.TransferLocalRef);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setCoordinateMode' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.AnnotationCoordinateMode']]"
			[global::Android.Runtime.Register ("setCoordinateMode", "(Lcom/scichart/charting/visuals/annotations/AnnotationCoordinateMode;)V", "")]
			set {
				if (id_setCoordinateMode_Lcom_scichart_charting_visuals_annotations_AnnotationCoordinateMode_ == IntPtr.Zero)
					id_setCoordinateMode_Lcom_scichart_charting_visuals_annotations_AnnotationCoordinateMode_ = JNIEnv.GetMethodID (class_ref, "setCoordinateMode", "(Lcom/scichart/charting/visuals/annotations/AnnotationCoordinateMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// What the new mode means for existing coordinates is decided entirely by the Java
				// setter. This wrapper only forwards the value.
				JNIEnv.CallVoidMethod (Handle, id_setCoordinateMode_Lcom_scichart_charting_visuals_annotations_AnnotationCoordinateMode_, __args);
			}
		}
		
		/// <summary>
		/// Gets and sets a Java Direction2D object through JNI. The same object type is also used
		/// by ResizeDirections, but the two properties are stored and handled separately on the
		/// Java side.
		/// </summary>
		public unsafe SciChart.Charting.Direction2D DragDirections {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getDragDirections' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDragDirections", "()Lcom/scichart/charting/Direction2D;", "")]
			get {
				if (id_getDragDirections == IntPtr.Zero)
					id_getDragDirections = JNIEnv.GetMethodID (class_ref, "getDragDirections", "()Lcom/scichart/charting/Direction2D;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Direction2D> (JNIEnv.CallObjectMethod (Handle, id_getDragDirections), JniHandleOwnership.TransferLocalRef);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setDragDirections' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.Direction2D']]"
			[global::Android.Runtime.Register ("setDragDirections", "(Lcom/scichart/charting/Direction2D;)V", "")]
			set {
				if (id_setDragDirections_Lcom_scichart_charting_Direction2D_ == IntPtr.Zero)
					id_setDragDirections_Lcom_scichart_charting_Direction2D_ = JNIEnv.GetMethodID (class_ref, "setDragDirections", "(Lcom/scichart/charting/Direction2D;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// A null value crosses JNI as a Java null, and how that is handled is up to the
				// Java setter.
				JNIEnv.CallVoidMethod (Handle, id_setDragDirections_Lcom_scichart_charting_Direction2D_, __args);
			}
		}
		
		/// <summary>
		/// Read-only. The ()Z signature names a Java boolean, which CallBooleanMethod returns as a
		/// C# bool.
		/// </summary>
		public bool IsAttached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='isAttached' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}
		
		/// <summary>
		/// The Java getter is isEditable, but the setter is setIsEditable, not setEditable. Both
		/// names must match the Java class exactly or their lookups fail.
		/// </summary>
		public unsafe bool IsEditable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='isEditable' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEditable", "()Z", "")]
			get {
				if (id_isEditable == IntPtr.Zero)
					id_isEditable = JNIEnv.GetMethodID (class_ref, "isEditable", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEditable);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setIsEditable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setIsEditable", "(Z)V", "")]
			set {
				if (id_setIsEditable_Z == IntPtr.Zero)
					id_setIsEditable_Z = JNIEnv.GetMethodID (class_ref, "setIsEditable", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool becomes a JNI boolean in the single argument slot, matching the Z in
				// the setter's signature.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setIsEditable_Z, __args);
			}
		}
		
		/// <summary>
		/// Follows the same isX getter and setIsX setter naming as IsEditable.
		/// </summary>
		public unsafe bool IsHidden {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='isHidden' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isHidden", "()Z", "")]
			get {
				if (id_isHidden == IntPtr.Zero)
					id_isHidden = JNIEnv.GetMethodID (class_ref, "isHidden", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isHidden);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setIsHidden' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setIsHidden", "(Z)V", "")]
			set {
				// This setter's ID is cached separately from the getter's, so the first set does
				// its own lookup even if the getter has already run.
				if (id_setIsHidden_Z == IntPtr.Zero)
					id_setIsHidden_Z = JNIEnv.GetMethodID (class_ref, "setIsHidden", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setIsHidden_Z, __args);
			}
		}
		
		/// <summary>
		/// Read-only. Unlike IsAttached and IsEditable, the Java getter here is named
		/// getIsSuspended, and that name is what the lookup must use.
		/// </summary>
		public bool IsSuspended {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getIsSuspended' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIsSuspended", "()Z", "")]
			get {
				if (id_getIsSuspended == IntPtr.Zero)
					id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getIsSuspended);
			}
		}
		
		/// <summary>
		/// Read-only. The Java method returns the ISciChartSurface interface, and GetObject wraps
		/// the result as that interface type.
		/// </summary>
		public global::SciChart.Charting.Visuals.ISciChartSurface ParentSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getParentSurface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getParentSurface", "()Lcom/scichart/charting/visuals/ISciChartSurface;", "")]
			get {
				if (id_getParentSurface == IntPtr.Zero)
					id_getParentSurface = JNIEnv.GetMethodID (class_ref, "getParentSurface", "()Lcom/scichart/charting/visuals/ISciChartSurface;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.ISciChartSurface> (JNIEnv.CallObjectMethod (Handle, id_getParentSurface), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Gets and sets resize directions as a Java Direction2D, in the same way as DragDirections
		/// but with separate cached method IDs.
		/// </summary>
		public unsafe SciChart.Charting.Direction2D ResizeDirections {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getResizeDirections' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getResizeDirections", "()Lcom/scichart/charting/Direction2D;", "")]
			get {
				if (id_getResizeDirections == IntPtr.Zero)
					id_getResizeDirections = JNIEnv.GetMethodID (class_ref, "getResizeDirections", "()Lcom/scichart/charting/Direction2D;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Direction2D> (JNIEnv.CallObjectMethod (Handle, id_getResizeDirections), JniHandleOwnership.TransferLocalRef);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setResizeDirections' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.Direction2D']]"
			[global::Android.Runtime.Register ("setResizeDirections", "(Lcom/scichart/charting/Direction2D;)V", "")]
			set {
				if (id_setResizeDirections_Lcom_scichart_charting_Direction2D_ == IntPtr.Zero)
					id_setResizeDirections_Lcom_scichart_charting_Direction2D_ = JNIEnv.GetMethodID (class_ref, "setResizeDirections", "(Lcom/scichart/charting/Direction2D;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setResizeDirections_Lcom_scichart_charting_Direction2D_, __args);
			}
		}
		
		/// <summary>
		/// Gets and sets the grip object through the IResizingGrip interface. The setter passes the
		/// object's Java handle, so the value must be backed by a Java object.
		/// </summary>
		public unsafe SciChart.Charting.Visuals.Annotations.IResizingGrip ResizingGrip {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getResizingGrip' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getResizingGrip", "()Lcom/scichart/charting/visuals/annotations/IResizingGrip;", "")]
			get {
				if (id_getResizingGrip == IntPtr.Zero)
					id_getResizingGrip = JNIEnv.GetMethodID (class_ref, "getResizingGrip", "()Lcom/scichart/charting/visuals/annotations/IResizingGrip;");
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.IResizingGrip> (JNIEnv.CallObjectMethod (Handle, id_getResizingGrip), JniHandleOwnership.TransferLocalRef);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setResizingGrip' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.IResizingGrip']]"
			[global::Android.Runtime.Register ("setResizingGrip", "(Lcom/scichart/charting/visuals/annotations/IResizingGrip;)V", "")]
			set {
				if (id_setResizingGrip_Lcom_scichart_charting_visuals_annotations_IResizingGrip_ == IntPtr.Zero)
					id_setResizingGrip_Lcom_scichart_charting_visuals_annotations_IResizingGrip_ = JNIEnv.GetMethodID (class_ref, "setResizingGrip", "(Lcom/scichart/charting/visuals/annotations/IResizingGrip;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The call is made on Handle, so the Java annotation object must already exist
				// before this setter is used.
				JNIEnv.CallVoidMethod (Handle, id_setResizingGrip_Lcom_scichart_charting_visuals_annotations_IResizingGrip_, __args);
			}
		}
	}
}
