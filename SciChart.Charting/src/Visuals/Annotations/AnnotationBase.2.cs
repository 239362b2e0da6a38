/*
 * Forwards an annotation view's state and lifecycle calls from managed code to the Java object
 * behind Handle through JNI. Each member looks up its Java method ID once, keeps it in a static
 * field, packs any arguments into a stack array of JValue, and wraps returned Java references in
 * managed objects that take over the local reference. Overridable members come in threes: a static
 * n_ callback that Java invokes, a Get...Handler that builds and caches its delegate, and the
 * public wrapper. That wrapper calls Java virtually for the exact bound type, and non-virtually on
 * ThresholdClass for managed subclasses, so calls do not loop back through the callback.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Java.Lang;
using Java.Util.Concurrent.Atomic;
using SciChart.Charting.LayoutManagers;
using SciChart.Charting.Themes;
using SciChart.Charting.Visuals.Axes;
using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Data.Model;
using SciChart.Charting.StrategyManager;
using SciChart.Drawing;


namespace SciChart.Charting.Visuals.Annotations
{
    public abstract partial class AnnotationBase : FrameLayout, ISciChartSurfaceProvider, IAnnotation, ILayoutManagerListener, IStrategyManagerListener, IThemeable, IAxesChangeListener, IAdornerProvider, SciChart.Core.IServiceProvider, IAttachable, ISuspendable, IAnnotationContainer, IInvalidatableElement, IAnnotationInteractionService
    {
        /// <summary>
        /// The selection flag lives in the Java object rather than in a managed field, so every get
        /// and set crosses JNI.
        /// </summary>
        public override unsafe bool Selected
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='isSelected' and count(parameter)=0]"
            [Register("isSelected", "()Z", "")]
            get {
                // A zero ID means the lookup has not happened yet. The first read resolves
                // isSelected with signature "()Z" (no arguments, returns boolean) and later reads
                // reuse the stored ID.
                if (id_isSelected == IntPtr.Zero)
                    id_isSelected = JNIEnv.GetMethodID (class_ref, "isSelected", "()Z");
                // This is a virtual call on Handle, so whichever Java class the object really is
                // decides which isSelected runs.
                return JNIEnv.CallBooleanMethod (Handle, id_isSelected);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setSelected' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register("setSelected", "(Z)V", "")]
            set {
                // The setter caches its own ID in a separate field, because setSelected "(Z)V" is
                // a different Java method from the getter.
                if (id_setSelected_Z == IntPtr.Zero)
                    id_setSelected_Z = JNIEnv.GetMethodID (class_ref, "setSelected", "(Z)V");
                // This one-slot argument array is on the stack and lives only until the setter
                // returns, which is enough because the JNI call completes before then.
                JValue* __args = stackalloc JValue [1];
                // Slot 0 must hold the first Java parameter. Here the bool is stored as a JNI
                // boolean.
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setSelected_Z, __args);
            }
        }

        /// <summary>
        /// Each read asks Java for its current service container, so the result reflects whatever
        /// AttachTo or Detach last left there.
        /// </summary>
        public unsafe SciChart.Core.IServiceContainer Services
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getServices' and count(parameter)=0]"
            [Register("getServices", "()Lcom/scichart/core/IServiceContainer;", "")]
            get {
                if (id_getServices == IntPtr.Zero)
                    id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
                // TransferLocalRef gives the returned local reference to the wrapper, which
                // releases it, so repeated reads do not fill the thread's local-reference table.
                return Java.Lang.Object.GetObject<SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod  (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This property is protected, so only subclasses can fetch the surface, and it is fetched
        /// from Java on each read rather than kept on the managed side.
        /// </summary>
        protected SciChart.Charting.Visuals.Annotations.IAnnotationSurface Surface
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getSurface' and count(parameter)=0]"
            [Register("getSurface", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSurface;", "")]
            get {
                if (id_getSurface == IntPtr.Zero)
                    id_getSurface = JNIEnv.GetMethodID (class_ref, "getSurface", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSurface;");
                // The Java result is wrapped as IAnnotationSurface, and the wrapper takes
                // ownership of the local reference, as in Services.
                return Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.IAnnotationSurface> (JNIEnv.CallObjectMethod  (Handle, id_getSurface), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The result is exposed as a Java AtomicInteger wrapper rather than an int, so reading or
        /// changing its value is a further JNI call on that wrapper.
        /// </summary>
        public unsafe Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getUpdateSuspenderCount' and count(parameter)=0]"
            [Register("getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;", "")]
            get {
                if (id_getUpdateSuspenderCount == IntPtr.Zero)
                    id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
                // The Java AtomicInteger is returned through the same wrap-and-take-ownership path
                // used for Services and Surface.
                return Java.Lang.Object.GetObject<Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The coordinate is typed as Java Comparable rather than a number, so a managed caller
        /// must pass a Java peer such as Java.Lang.Double, whose Java reference is what gets sent.
        /// </summary>
        public unsafe Java.Lang.IComparable X1
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getX1' and count(parameter)=0]"
            [Register("getX1", "()Ljava/lang/Comparable;", "")]
            get {
                // The JNI signature "()Ljava/lang/Comparable;" must match the Java getter exactly,
                // or the first read fails at lookup.
                if (id_getX1 == IntPtr.Zero)
                    id_getX1 = JNIEnv.GetMethodID (class_ref, "getX1", "()Ljava/lang/Comparable;");
                return Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getX1), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setX1' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
            [Register("setX1", "(Ljava/lang/Comparable;)V", "")]
            set {
                // The setter has its own cached ID, keyed by the parameter type in JNI form,
                // "(Ljava/lang/Comparable;)V".
                if (id_setX1_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setX1_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setX1", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                // Building the JValue from the wrapper stores the wrapper's Java reference, not a
                // managed copy of the value.
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setX1_Ljava_lang_Comparable_, __args);
            }
        }

        /// <summary>
        /// X2 follows the same pattern as X1 but uses independent cached IDs, so reading or setting
        /// one never touches the other's Java property.
        /// </summary>
        public unsafe Java.Lang.IComparable X2
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getX2' and count(parameter)=0]"
            [Register("getX2", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getX2 == IntPtr.Zero)
                    id_getX2 = JNIEnv.GetMethodID (class_ref, "getX2", "()Ljava/lang/Comparable;");
                // The returned Comparable reference is wrapped, and the wrapper owns the local
                // reference.
                return Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getX2), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setX2' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
            [Register("setX2", "(Ljava/lang/Comparable;)V", "")]
            set {
                // The setX2 lookup happens on the first assignment only.
                if (id_setX2_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setX2_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setX2", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                // The single argument is the Java reference of the Comparable passed in.
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setX2_Ljava_lang_Comparable_, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on XAxis names this method. It builds the native-callable
        /// delegate for n_GetXAxis on first request and then returns the same instance each time.
        /// </summary>
        static Delegate GetGetXAxisHandler ()
        {
            // JNINativeWrapper.CreateDelegate adapts the static callback so Java can call it,
            // taking the JNI environment and receiver pointers as arguments.
            if (cb_getXAxis == null)
                cb_getXAxis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXAxis);
            return cb_getXAxis;
        }

        /// <summary>
        /// Java runs this when getXAxis is invoked on an object whose managed type overrides XAxis.
        /// It finds the managed peer of native__this and reads XAxis, which dispatches to the
        /// override.
        /// </summary>
        static IntPtr n_GetXAxis (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the calling Java frame.
            // ToLocalJniHandle returns a new local reference, which is how Java receives the axis
            // object.
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).XAxis);
        }
#pragma warning restore 0169

        /// <summary>
        /// This property is read-only from managed code and virtual, so subclasses can supply their
        /// own axis, which Java then sees through n_GetXAxis.
        /// </summary>
        public virtual unsafe SciChart.Charting.Visuals.Axes.IAxis XAxis
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getXAxis' and count(parameter)=0]"
            [Register("getXAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;", "GetGetXAxisHandler")]
            get {
                // The cached ID is resolved against class_ref and serves only the virtual branch
                // below.
                if (id_getXAxis == IntPtr.Zero)
                    id_getXAxis = JNIEnv.GetMethodID (class_ref, "getXAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;");

                // An instance whose managed type is exactly ThresholdType makes a normal virtual
                // call. A managed subclass instead calls the Java implementation on ThresholdClass
                // non-virtually. A virtual call would reach the subclass's Java override, come
                // back through n_GetXAxis into the managed override, and recurse if that override
                // called base. The non-virtual branch looks up its method ID on ThresholdClass on
                // every call.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.IAxis> (JNIEnv.CallObjectMethod  (Handle, id_getXAxis), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.IAxis> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This string names the X axis the annotation is tied to, and it crosses JNI by conversion
        /// rather than as a wrapped object.
        /// </summary>
        public unsafe string XAxisId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getXAxisId' and count(parameter)=0]"
            [Register("getXAxisId", "()Ljava/lang/String;", "")]
            get {
                if (id_getXAxisId == IntPtr.Zero)
                    id_getXAxisId = JNIEnv.GetMethodID (class_ref, "getXAxisId", "()Ljava/lang/String;");
                // GetString turns the Java string into a .NET string and, with TransferLocalRef,
                // releases the Java local reference.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getXAxisId), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setXAxisId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setXAxisId", "(Ljava/lang/String;)V", "")]
            set {
                if (id_setXAxisId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setXAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setXAxisId", "(Ljava/lang/String;)V");
                // NewString creates a Java string whose local reference this setter owns and must
                // delete.
                IntPtr native_value = JNIEnv.NewString (value);
                // The finally block deletes the reference even if setXAxisId throws back into
                // managed code. Without it, each failed call would leave a reference behind in the
                // local-reference table.
                try {
                    JValue* __args = stackalloc JValue [1];
                    // The JValue carries the raw Java string handle, not the managed string.
                    __args [0] = new JValue (native_value);
                    JNIEnv.CallVoidMethod (Handle, id_setXAxisId_Ljava_lang_String_, __args);
                } finally {
                    // The Java string is released after the call, because Java has finished with
                    // it once setXAxisId returns.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Y1 has the same shape as X1, with separate cached IDs for its getter and setter.
        /// </summary>
        public unsafe Java.Lang.IComparable Y1
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getY1' and count(parameter)=0]"
            [Register("getY1", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getY1 == IntPtr.Zero)
                    id_getY1 = JNIEnv.GetMethodID (class_ref, "getY1", "()Ljava/lang/Comparable;");
                // The Java Comparable is wrapped, and the wrapper takes ownership of the local
                // reference.
                return Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getY1), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setY1' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
            [Register("setY1", "(Ljava/lang/Comparable;)V", "")]
            set {
                // The setter ID is resolved on the first assignment from signature
                // "(Ljava/lang/Comparable;)V".
                if (id_setY1_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setY1_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setY1", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                // The argument is the Java reference of the passed Comparable peer.
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setY1_Ljava_lang_Comparable_, __args);
            }
        }

        /// <summary>
        /// Y2 is independent of Y1 in both its Java property and its cached method IDs.
        /// </summary>
        public unsafe Java.Lang.IComparable Y2
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getY2' and count(parameter)=0]"
            [Register("getY2", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getY2 == IntPtr.Zero)
                    id_getY2 = JNIEnv.GetMethodID (class_ref, "getY2", "()Ljava/lang/Comparable;");
                // The returned local reference passes to the managed wrapper.
                return Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getY2), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setY2' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
            [Register("setY2", "(Ljava/lang/Comparable;)V", "")]
            set {
                // The setY2 lookup happens once, on the first assignment.
                if (id_setY2_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setY2_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setY2", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                // The Comparable's Java reference fills the one argument slot.
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setY2_Ljava_lang_Comparable_, __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on YAxis names this method. It creates the delegate for
        /// n_GetYAxis once and then reuses it.
        /// </summary>
        static Delegate GetGetYAxisHandler ()
        {
            if (cb_getYAxis == null)
                cb_getYAxis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetYAxis);
            return cb_getYAxis;
        }

        /// <summary>
        /// Java calls this when an object whose managed type overrides YAxis has getYAxis invoked
        /// on it.
        /// </summary>
        static IntPtr n_GetYAxis (IntPtr jnienv, IntPtr native__this)
        {
            // The receiver is borrowed from the Java frame (DoNotTransfer), and the axis goes back
            // to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).YAxis);
        }
#pragma warning restore 0169

        /// <summary>
        /// This property is virtual and read-only from managed code, with the same dispatch rules
        /// as XAxis.
        /// </summary>
        public virtual unsafe SciChart.Charting.Visuals.Axes.IAxis YAxis
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getYAxis' and count(parameter)=0]"
            [Register("getYAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;", "GetGetYAxisHandler")]
            get {
                if (id_getYAxis == IntPtr.Zero)
                    id_getYAxis = JNIEnv.GetMethodID (class_ref, "getYAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;");

                // The exact bound type calls virtually. A managed subclass calls ThresholdClass's
                // getYAxis non-virtually so the call does not loop back through n_GetYAxis into
                // its own override.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.IAxis> (JNIEnv.CallObjectMethod  (Handle, id_getYAxis), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.IAxis> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYAxis", "()Lcom/scichart/charting/visuals/axes/IAxis;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Y-axis id string is converted at the boundary in both directions, like XAxisId.
        /// </summary>
        public unsafe string YAxisId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getYAxisId' and count(parameter)=0]"
            [Register("getYAxisId", "()Ljava/lang/String;", "")]
            get {
                if (id_getYAxisId == IntPtr.Zero)
                    id_getYAxisId = JNIEnv.GetMethodID (class_ref, "getYAxisId", "()Ljava/lang/String;");
                // The Java string is copied into a .NET string, and its local reference is
                // released.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getYAxisId), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setYAxisId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setYAxisId", "(Ljava/lang/String;)V", "")]
            set {
                // The setter's ID comes from signature "(Ljava/lang/String;)V" and is cached on
                // first use.
                if (id_setYAxisId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setYAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setYAxisId", "(Ljava/lang/String;)V");
                // This Java string is owned by the setter until the finally block deletes it.
                IntPtr native_value = JNIEnv.NewString (value);
                // The try block guarantees the delete below runs even when setYAxisId throws.
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Java receives the raw string handle placed in slot 0.
                    JNIEnv.CallVoidMethod (Handle, id_setYAxisId_Ljava_lang_String_, __args);
                } finally {
                    // Deleting the local reference right away keeps repeated assignments from
                    // filling the local-reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// The int crosses JNI as a primitive, so neither direction needs wrapping or reference
        /// cleanup.
        /// </summary>
        public unsafe int ZIndex
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='getZIndex' and count(parameter)=0]"
            [Register("getZIndex", "()I", "")]
            get {
                if (id_getZIndex == IntPtr.Zero)
                    id_getZIndex = JNIEnv.GetMethodID (class_ref, "getZIndex", "()I");
                // CallIntMethod returns the Java int directly.
                return JNIEnv.CallIntMethod (Handle, id_getZIndex);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='setZIndex' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("setZIndex", "(I)V", "")]
            set {
                // The signature "(I)V" means one int argument and no return value.
                if (id_setZIndex_I == IntPtr.Zero)
                    id_setZIndex_I = JNIEnv.GetMethodID (class_ref, "setZIndex", "(I)V");
                JValue* __args = stackalloc JValue [1];
                // Setting ZIndex to 3 builds JValue(3), and Java receives setZIndex(3).
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setZIndex_I, __args);
            }
        }
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on ApplyThemeProvider names this method. It caches the delegate
        /// for the Java-to-managed callback.
        /// </summary>
        static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
        {
            if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
                cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
            return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        }

        /// <summary>
        /// Java calls this when applyThemeProvider is invoked on an object whose managed type
        /// overrides ApplyThemeProvider.
        /// </summary>
        static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
        {
            // Both pointers belong to the Java caller for the duration of the call, so neither
            // wrapper takes ownership.
            var __this = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var __themeProvider = Java.Lang.Object.GetObject<SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
            // Calling through the managed virtual method means a subclass override runs.
            __this.ApplyThemeProvider (__themeProvider);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
        [Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
        public virtual unsafe void ApplyThemeProvider (SciChart.Charting.Themes.IThemeProvider themeProvider)
        {
            // The cached ID is used only when the instance is exactly ThresholdType.
            if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
                id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
            JValue* __args = stackalloc JValue [1];
            // The theme provider's Java reference is the sole argument.
            __args [0] = new JValue (themeProvider);
            // Managed subclasses take the non-virtual path to ThresholdClass, so a base call from
            // their override runs the Java implementation instead of re-entering
            // n_ApplyThemeProvider.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// This builds and caches the delegate Java uses to reach a managed AttachAdorners
        /// override.
        /// </summary>
        static Delegate GetAttachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_Handler ()
        {
            if (cb_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ == null)
                cb_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_);
            return cb_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_;
        }

        /// <summary>
        /// This is Java's entry point into managed AttachAdorners; the adorner layer pointer is
        /// borrowed, not owned.
        /// </summary>
        static void n_AttachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adornerLayer)
        {
            var __this = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var __adornerLayer = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.IAdornerLayer> (native_adornerLayer, JniHandleOwnership.DoNotTransfer);
            // This call dispatches to the most-derived managed AttachAdorners.
            __this.AttachAdorners (__adornerLayer);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='attachAdorners' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.IAdornerLayer']]"
        [Register ("attachAdorners", "(Lcom/scichart/charting/visuals/annotations/IAdornerLayer;)V", "GetAttachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_Handler")]
        protected virtual unsafe void AttachAdorners (SciChart.Charting.Visuals.Annotations.IAdornerLayer adornerLayer)
        {
            // AttachAdorners is protected, so only subclasses or Java, through the callback, reach
            // it.
            if (id_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ == IntPtr.Zero)
                id_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ = JNIEnv.GetMethodID (class_ref, "attachAdorners", "(Lcom/scichart/charting/visuals/annotations/IAdornerLayer;)V");
            JValue* __args = stackalloc JValue [1];
            // The adorner layer's Java reference fills slot 0.
            __args [0] = new JValue (adornerLayer);
            // The dispatch split is the same as in ApplyThemeProvider, which prevents a managed
            // override's base call from looping back through the callback.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachAdorners", "(Lcom/scichart/charting/visuals/annotations/IAdornerLayer;)V"), __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// This builds and caches the delegate for n_AttachTo.
        /// </summary>
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        /// <summary>
        /// Java calls this to run a managed AttachTo override. The service container stays owned by
        /// the Java caller.
        /// </summary>
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            var __this = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var __services = Java.Lang.Object.GetObject<SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            // This call runs whichever AttachTo the managed type defines.
            __this.AttachTo (__services);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
        [Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo (SciChart.Core.IServiceContainer services)
        {
            // The attachTo lookup uses signature "(Lcom/scichart/core/IServiceContainer;)V".
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue [1];
            // The container's Java reference is the one argument.
            __args [0] = new JValue (services);
            // Exact bound type calls Java virtually; subclasses call ThresholdClass's attachTo
            // non-virtually.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// This creates the delegate for n_DecrementSuspend once and then reuses it.
        /// </summary>
        static Delegate GetDecrementSuspendHandler ()
        {
            if (cb_decrementSuspend == null)
                cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
            return cb_decrementSuspend;
        }

        /// <summary>
        /// Java enters here to run a managed DecrementSuspend override; the callback has no
        /// arguments beyond the receiver.
        /// </summary>
        static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DecrementSuspend ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='decrementSuspend' and count(parameter)=0]"
        [Register ("decrementSuspend", "()V", "GetDecrementSuspendHandler")]
        public virtual void DecrementSuspend ()
        {
            // The method takes no parameters, so there is no argument array, and the method is not
            // marked unsafe.
            if (id_decrementSuspend == IntPtr.Zero)
                id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");
            // The same dispatch rule applies, which keeps a subclass's base call from re-entering
            // n_DecrementSuspend.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_decrementSuspend);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrementSuspend", "()V"));
        }

#pragma warning disable 0169
        /// <summary>
        /// This caches the delegate for the detach callback.
        /// </summary>
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        /// <summary>
        /// Java calls this so a managed Detach override can run; the receiver is borrowed for the
        /// call.
        /// </summary>
        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Detach ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='detach' and count(parameter)=0]"
        [Register ("detach", "()V", "GetDetachHandler")]
        public virtual void Detach ()
        {
            // The "()V" signature means no arguments and no return value.
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
            // Subclasses reach ThresholdClass's detach non-virtually; the exact bound type calls
            // detach virtually on Handle.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_detach);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
        }

#pragma warning disable 0169
        /// <summary>
        /// This caches the delegate Java uses for DetachAdorners overrides.
        /// </summary>
        static Delegate GetDetachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_Handler ()
        {
            if (cb_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ == null)
                cb_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DetachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_);
            return cb_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_;
        }

        /// <summary>
        /// The callback wraps the borrowed adorner layer and hands it to the managed override.
        /// </summary>
        static void n_DetachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adornerLayer)
        {
            var __this = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var __adornerLayer = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.IAdornerLayer> (native_adornerLayer, JniHandleOwnership.DoNotTransfer);
            // This call dispatches to the most-derived managed DetachAdorners.
            __this.DetachAdorners (__adornerLayer);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.annotations']/class[@name='AnnotationBase']/method[@name='detachAdorners' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.IAdornerLayer']]"
        [Register ("detachAdorners", "(Lcom/scichart/charting/visuals/annotations/IAdornerLayer;)V", "GetDetachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_Handler")]
        protected virtual unsafe void DetachAdorners (SciChart.Charting.Visuals.Annotations.IAdornerLayer adornerLayer)
        {
            // DetachAdorners is protected, with its ID resolved from class_ref on first use.
            if (id_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ == IntPtr.Zero)
                id_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_ = JNIEnv.GetMethodID (class_ref, "detachAdorners", "(Lcom/scichart/charting/visuals/annotations/IAdornerLayer;)V");
            JValue* __args = stackalloc JValue [1];
            // The adorner layer's Java reference is the single argument.
            __args [0] = new JValue (adornerLayer);
            // The non-virtual branch for subclasses prevents recursion through n_DetachAdorners.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detachAdorners", "(Lcom/scichart/charting/visuals/annotations/IAdornerLayer;)V"), __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// The delegate type Func&lt;IntPtr, IntPtr, float, IntPtr, IntPtr&gt; must match the
        /// callback's parameters: environment, receiver, float coordinate, axis, and a returned
        /// reference.
        /// </summary>
        static Delegate GetFromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_Handler ()
        {
            if (cb_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_ == null)
                cb_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr, IntPtr>) n_FromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_);
            return cb_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_;
        }

        /// <summary>
        /// The float arrives as a plain value, while the axis comes as a pointer that needs
        /// wrapping.
        /// </summary>
        static IntPtr n_FromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_ (IntPtr jnienv, IntPtr native__this, float coord, IntPtr native_axis)
        {
            var __this = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Annotations.AnnotationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The axis pointer stays owned by the Java caller, so it is wrapped with
            // DoNotTransfer.
            var __axis = Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Axes.IAxis> (native_axis, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this.FromCoordinate (coord, __axis));
        }
#pragma warning restore 0169
    }
}
