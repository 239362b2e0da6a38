/*
 * Exposes the Java view class com/scichart/drawing/opengl/RenderSurfaceGL as a managed
 * GLSurfaceView subclass, so C# code can create it, call its Java methods through JNI, and let
 * Java calls reach managed overrides. Each Java method is reached through a JNI method ID that is
 * looked up on first use and kept in a static field, with class_ref supplying the Java class for
 * those lookups. Virtual members choose between a virtual and a nonvirtual JNI call by comparing
 * the runtime type with ThresholdType. Static handler delegates route calls from Java back into
 * those virtual members. A constructor must have attached a Java object before any JNI-backed
 * member runs, since those calls go through Handle.
 */
using System;
using Android.Runtime;

namespace SciChart.Drawing.OpenGL
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']"
    [global::Android.Runtime.Register("com/scichart/drawing/opengl/RenderSurfaceGL", DoNotGenerateAcw=true)]
    public class RenderSurfaceGL : global::Android.Opengl.GLSurfaceView, global::SciChart.Drawing.Common.IRenderSurface, global::SciChart.Core.Framework.IInvalidatableElement, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::SciChart.Core.Framework.IView, global::SciChart.Core.Framework.IContextProvider, global::SciChart.Core.Framework.IHitTestable
    {
        /// <summary>
        /// Java class handle read through class_ref; it stays zero until the first lookup fills it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// The handle field is passed by ref so the class lookup can store its result there, and
        /// later reads can reuse it instead of searching again.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/drawing/opengl/RenderSurfaceGL", ref java_class_handle);
            }
        }

        /// <summary>
        /// Java class used as the target of nonvirtual calls when the instance is a managed
        /// subclass, so the Java implementation declared on this class is the one that runs.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in the virtual members: equality means the instance is exactly
        /// RenderSurfaceGL, with no managed override in play.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (RenderSurfaceGL); }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer states whether
        /// this wrapper takes over the given reference.
        /// </summary>
        protected RenderSurfaceGL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Cached JNI ID of the single-Context Java constructor, filled on the first construction
        /// of an exact RenderSurfaceGL.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/constructor[@name='RenderSurfaceGL' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe RenderSurfaceGL (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this managed instance,
            // so creating another one here would produce a second, unrelated Java object.
            if (Handle != IntPtr.Zero)
                return;

             // Argument buffer on the stack, valid only for the duration of this constructor call;
             // it holds the context reference in JNI form.
             JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (context);
            // For a managed subclass, the Java instance is created from the runtime type rather
            // than class_ref, so the Java object matches the subclass and not only this class.
            if (GetType () != typeof (RenderSurfaceGL)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object that SetHandle just attached, with the
                // same signature and arguments; it must follow SetHandle because it reads Handle.
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
                return;
            }

            // Exact-type path: the constructor ID is looked up once and then reused for every
            // later construction.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
            // TransferLocalRef makes this wrapper own the local reference returned by the creation
            // call.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
        }

        /// <summary>
        /// Cached JNI ID of the Context-plus-AttributeSet Java constructor.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/constructor[@name='RenderSurfaceGL' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe RenderSurfaceGL (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the one-argument constructor: an attached Java object must not be
            // replaced by a new one.
            if (Handle != IntPtr.Zero)
                return;

             // Two slots: the context in slot 0 and attrs in slot 1, matching the order in the JNI
             // signature string.
             JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (attrs);
            // Managed subclass path, creating the Java object from the runtime type with the
            // two-argument signature.
            if (GetType () != typeof (RenderSurfaceGL)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // Completes construction on the newly attached handle, in the same
                // start-then-finish order as the one-argument constructor.
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                return;
            }

            // Exact-type path, with the two-argument constructor ID cached on first use.
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            // The returned local reference becomes owned by this wrapper.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
        }

        static IntPtr id_getView;
        /// <summary>
        /// Calls the Java getView through a cached method ID and wraps the returned object, taking
        /// ownership of the local reference JNI handed back.
        /// </summary>
        public global::Android.Views.View View {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='getView' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getView", "()Landroid/view/View;", "")]
            get {
                if (id_getView == IntPtr.Zero)
                    id_getView = JNIEnv.GetMethodID (class_ref, "getView", "()Landroid/view/View;");
                return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getView), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cached by GetExportToBitmap_Landroid_graphics_Bitmap_Handler so it is built
        /// only once.
        /// </summary>
        static Delegate cb_exportToBitmap_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on ExportToBitmap; it supplies the delegate that
        /// lets Java calls to exportToBitmap reach managed code.
        /// </summary>
        static Delegate GetExportToBitmap_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_exportToBitmap_Landroid_graphics_Bitmap_ == null)
                cb_exportToBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExportToBitmap_Landroid_graphics_Bitmap_);
            return cb_exportToBitmap_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Entry point for Java calls: it wraps the target and bitmap handles without taking
        /// ownership, because those references belong to the JNI call, then dispatches to the
        /// virtual ExportToBitmap so any managed override runs.
        /// </summary>
        static void n_ExportToBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
        {
            global::SciChart.Drawing.OpenGL.RenderSurfaceGL __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.OpenGL.RenderSurfaceGL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
            __this.ExportToBitmap (bitmap);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for exportToBitmap, used on the exact-type path.
        /// </summary>
        static IntPtr id_exportToBitmap_Landroid_graphics_Bitmap_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='exportToBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [global::Android.Runtime.Register ("exportToBitmap", "(Landroid/graphics/Bitmap;)V", "GetExportToBitmap_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe void ExportToBitmap (global::Android.Graphics.Bitmap bitmap)
        {
            if (id_exportToBitmap_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                id_exportToBitmap_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "exportToBitmap", "(Landroid/graphics/Bitmap;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (bitmap);
            // Exact type: a normal virtual call, so Java chooses the implementation. Subclass: a
            // nonvirtual call pinned to ThresholdClass, which runs this class's Java code, because
            // a virtual call would route back into the managed override and repeat it endlessly.
            // The method ID for the nonvirtual path is looked up on each call rather than cached.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_exportToBitmap_Landroid_graphics_Bitmap_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exportToBitmap", "(Landroid/graphics/Bitmap;)V"), __args);
        }

        /// <summary>
        /// Cached ID for the Rect overload of getBoundsRelativeTo.
        /// </summary>
        static IntPtr id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='getBoundsRelativeTo' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
        [global::Android.Runtime.Register ("getBoundsRelativeTo", "(Landroid/graphics/Rect;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
        public unsafe bool GetBoundsRelativeTo (global::Android.Graphics.Rect bounds, global::SciChart.Core.Framework.IHitTestable hitTestable)
        {
            // This member is not virtual in C#, so it always makes a plain virtual JNI call and
            // has no subclass branch.
            if (id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
                id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "getBoundsRelativeTo", "(Landroid/graphics/Rect;Lcom/scichart/core/framework/IHitTestable;)Z");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (bounds);
            __args [1] = new JValue (hitTestable);
            // Returns the Java boolean result unchanged.
            return JNIEnv.CallBooleanMethod (Handle, id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_, __args);
        }

        /// <summary>
        /// Cached ID for the RectF overload; the two overloads differ only in the first parameter
        /// type inside the JNI signature.
        /// </summary>
        static IntPtr id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='getBoundsRelativeTo' and count(parameter)=2 and parameter[1][@type='android.graphics.RectF'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
        [global::Android.Runtime.Register ("getBoundsRelativeTo", "(Landroid/graphics/RectF;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
        public unsafe bool GetBoundsRelativeTo (global::Android.Graphics.RectF bounds, global::SciChart.Core.Framework.IHitTestable hitTestable)
        {
            // Looked up once, with the same flow as the Rect overload.
            if (id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
                id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "getBoundsRelativeTo", "(Landroid/graphics/RectF;Lcom/scichart/core/framework/IHitTestable;)Z");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (bounds);
            __args [1] = new JValue (hitTestable);
            return JNIEnv.CallBooleanMethod (Handle, id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_, __args);
        }

        /// <summary>
        /// Delegate cached for Java-to-managed invalidateElement calls.
        /// </summary>
        static Delegate cb_invalidateElement;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on InvalidateElement; it creates the delegate on
        /// the first request.
        /// </summary>
        static Delegate GetInvalidateElementHandler ()
        {
            if (cb_invalidateElement == null)
                cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
            return cb_invalidateElement;
        }

        /// <summary>
        /// Entry point for Java calls: it wraps the target without taking ownership and calls the
        /// virtual InvalidateElement.
        /// </summary>
        static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Drawing.OpenGL.RenderSurfaceGL __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.OpenGL.RenderSurfaceGL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InvalidateElement ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for invalidateElement, cached on the first exact-type call.
        /// </summary>
        static IntPtr id_invalidateElement;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='invalidateElement' and count(parameter)=0]"
        [global::Android.Runtime.Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
        public virtual void InvalidateElement ()
        {
            // No arguments, so no argument buffer is needed and the method needs no unsafe
            // context.
            if (id_invalidateElement == IntPtr.Zero)
                id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
            // Same virtual-or-nonvirtual choice as ExportToBitmap, which keeps a managed override
            // from calling itself again through Java.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_invalidateElement);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateElement", "()V"));
        }

        /// <summary>
        /// Cached ID for the two-float isPointWithinBounds overload, whose signature is (FF)Z.
        /// </summary>
        static IntPtr id_isPointWithinBounds_FF;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='isPointWithinBounds' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("isPointWithinBounds", "(FF)Z", "")]
        public unsafe bool IsPointWithinBounds (float x, float y)
        {
            // Looked up once on first use.
            if (id_isPointWithinBounds_FF == IntPtr.Zero)
                id_isPointWithinBounds_FF = JNIEnv.GetMethodID (class_ref, "isPointWithinBounds", "(FF)Z");
            // x and y go into slots 0 and 1 as JNI floats.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (x);
            __args [1] = new JValue (y);
            return JNIEnv.CallBooleanMethod (Handle, id_isPointWithinBounds_FF, __args);
        }

        /// <summary>
        /// Cached ID for the overload that also takes an IHitTestable, whose signature is (FF +
        /// object)Z.
        /// </summary>
        static IntPtr id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='isPointWithinBounds' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='com.scichart.core.framework.IHitTestable']]"
        [global::Android.Runtime.Register ("isPointWithinBounds", "(FFLcom/scichart/core/framework/IHitTestable;)Z", "")]
        public unsafe bool IsPointWithinBounds (float x, float y, global::SciChart.Core.Framework.IHitTestable hitTestable)
        {
            // Looked up once on first use.
            if (id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
                id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "isPointWithinBounds", "(FFLcom/scichart/core/framework/IHitTestable;)Z");
            // Three slots in signature order: x, y, then the hit-testable reference.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (x);
            __args [1] = new JValue (y);
            __args [2] = new JValue (hitTestable);
            return JNIEnv.CallBooleanMethod (Handle, id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_, __args);
        }

        /// <summary>
        /// Delegate cached for Java-to-managed setRenderer calls.
        /// </summary>
        static Delegate cb_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on SetRenderer; it builds the delegate once and
        /// then returns the cached copy.
        /// </summary>
        static Delegate GetSetRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_Handler ()
        {
            if (cb_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_ == null)
                cb_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_);
            return cb_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_;
        }

        /// <summary>
        /// Wraps the target and the renderer handles without taking ownership; the renderer is
        /// obtained as the managed interface type before the virtual SetRenderer is called.
        /// </summary>
        static void n_SetRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderer)
        {
            global::SciChart.Drawing.OpenGL.RenderSurfaceGL __this = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.OpenGL.RenderSurfaceGL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Drawing.Common.IRenderSurfaceRenderer renderer = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderSurfaceRenderer> (native_renderer, JniHandleOwnership.DoNotTransfer);
            __this.SetRenderer (renderer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for setRenderer, used on the exact-type path.
        /// </summary>
        static IntPtr id_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.scichart.drawing.common.IRenderSurfaceRenderer']]"
        [global::Android.Runtime.Register ("setRenderer", "(Lcom/scichart/drawing/common/IRenderSurfaceRenderer;)V", "GetSetRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_Handler")]
        public virtual unsafe void SetRenderer (global::SciChart.Drawing.Common.IRenderSurfaceRenderer renderer)
        {
            // Looked up once; the subclass path below does its own lookup against ThresholdClass.
            if (id_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_ == IntPtr.Zero)
                id_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_ = JNIEnv.GetMethodID (class_ref, "setRenderer", "(Lcom/scichart/drawing/common/IRenderSurfaceRenderer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (renderer);
            // Virtual call for the exact type, and a nonvirtual call to this class's Java code for
            // a subclass, which avoids re-entering a managed override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setRenderer_Lcom_scichart_drawing_common_IRenderSurfaceRenderer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderer", "(Lcom/scichart/drawing/common/IRenderSurfaceRenderer;)V"), __args);
        }

        /// <summary>
        /// Cached ID for supportsTransparency, which takes no arguments and returns a boolean.
        /// </summary>
        static IntPtr id_supportsTransparency;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='supportsTransparency' and count(parameter)=0]"
        [global::Android.Runtime.Register ("supportsTransparency", "()Z", "")]
        public bool SupportsTransparency ()
        {
            // Looked up once on first use.
            if (id_supportsTransparency == IntPtr.Zero)
                id_supportsTransparency = JNIEnv.GetMethodID (class_ref, "supportsTransparency", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_supportsTransparency);
        }

        /// <summary>
        /// Cached ID for translatePoint, which takes a PointF and an IHitTestable.
        /// </summary>
        static IntPtr id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.drawing.opengl']/class[@name='RenderSurfaceGL']/method[@name='translatePoint' and count(parameter)=2 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
        [global::Android.Runtime.Register ("translatePoint", "(Landroid/graphics/PointF;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
        public unsafe bool TranslatePoint (global::Android.Graphics.PointF point, global::SciChart.Core.Framework.IHitTestable hitTestable)
        {
            // Looked up once on first use.
            if (id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
                id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "translatePoint", "(Landroid/graphics/PointF;Lcom/scichart/core/framework/IHitTestable;)Z");
            // The point goes in slot 0 and the hit-testable in slot 1, in signature order.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (point);
            __args [1] = new JValue (hitTestable);
            // Returns the Java boolean result; this member is not virtual in C#, so there is no
            // subclass branch.
            return JNIEnv.CallBooleanMethod (Handle, id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_, __args);
        }

        /// <summary>
        /// Explicit IView member that forwards to the inherited view height without making a JNI
        /// call of its own.
        /// </summary>
        int global::SciChart.Core.Framework.IView.Height {
            get { return base.Height; }
        }

        /// <summary>
        /// Explicit IView member that forwards to the inherited view width.
        /// </summary>
        int global::SciChart.Core.Framework.IView.Width {
            get { return base.Width; }
        }

        /// <summary>
        /// Explicit IContextProvider member that returns the inherited view Context.
        /// </summary>
        global::Android.Content.Context global::SciChart.Core.Framework.IContextProvider.Context {
            get { return base.Context; }
        }
    }
}
