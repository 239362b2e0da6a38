/*
 * Lets .NET code use a Java logger class through JNI, and lets it serve wherever
 * ISciChartDebugLoggerFacade is expected. Each public method caches a JNI method ID, turns its
 * managed arguments into JNI local references, calls the Java method and then releases those
 * references. Calls also run the other way: when a managed subclass overrides a method, Java
 * invokes the matching static n_ callback, which turns the JNI handles back into managed objects
 * and calls the virtual member. The class reference and method IDs are static, shared by all
 * instances and filled on first use. Comparing GetType with ThresholdType decides whether a call
 * dispatches virtually or goes straight to this class's Java implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Utility
{
    /// <summary>
    /// The Register attribute ties this type to the named Java class. DoNotGenerateAcw stops a Java
    /// callable wrapper being produced for this type itself, because the Java class already exists;
    /// subclasses still get their own wrapper.
    /// </summary>
    [global::Android.Runtime.Register("com/scichart/core/utility/LogCatLoggerFacade", DoNotGenerateAcw = true)]
    public class LogCatLoggerFacade : global::Java.Lang.Object, global::SciChart.Core.Utility.ISciChartDebugLoggerFacade
    {
        /// <summary>
        /// Cached JNI class reference, which stays zero until class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass fills java_class_handle on the first read and returns the stored reference
        /// after that, so later reads skip the class lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/scichart/core/utility/LogCatLoggerFacade", ref java_class_handle);
            }
        }

        /// <summary>
        /// The class that the nonvirtual path in the methods below calls into. This is how a
        /// subclass calling base reaches this Java class's own implementation.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each method compares this with GetType(). They are equal only when the instance is
        /// exactly this type, and then a normal virtual JNI call is made.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(LogCatLoggerFacade); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java instance that already exists. The transfer argument
        /// says whether this peer takes over the given reference or only borrows it.
        /// </summary>
        protected LogCatLoggerFacade(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID, looked up on the first exact-type construction and reused after
        /// that.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogCatLoggerFacade']/constructor[@name='LogCatLoggerFacade' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public LogCatLoggerFacade() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the runtime built this managed peer for an existing
            // Java object, so no second Java object may be created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // A managed subclass needs a Java object of its own generated Java class, not of this
            // one. That way Java calls to its overridden methods come back into the subclass.
            if (GetType() != typeof(LogCatLoggerFacade))
            {
                // StartCreateInstance allocates the object and returns a local reference.
                // TransferLocalRef lets SetHandle take that reference over, so this peer owns it.
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor on the object allocated above. The handle
                // is bound first, so the peer already exists while the Java constructor runs.
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            // Exact-type path: the constructor ID is looked up once on this class and kept in
            // id_ctor.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // Same ownership hand-off as the subclass path, but the object is created from this
            // class's reference and cached constructor ID.
            SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of handleException; it is null until the first
        /// request.
        /// </summary>
        static Delegate cb_handleException_Ljava_lang_String_Ljava_lang_Exception_;
#pragma warning disable 0169
        /// <summary>
        /// This name appears as the third argument of HandleException's Register attribute, so
        /// renaming it breaks the link. JNINativeWrapper.CreateDelegate wraps the callback in the
        /// runtime's exception handling, and the result is built once and kept.
        /// </summary>
        static Delegate GetHandleException_Ljava_lang_String_Ljava_lang_Exception_Handler()
        {
            if (cb_handleException_Ljava_lang_String_Ljava_lang_Exception_ == null)
                cb_handleException_Ljava_lang_String_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_HandleException_Ljava_lang_String_Ljava_lang_Exception_);
            return cb_handleException_Ljava_lang_String_Ljava_lang_Exception_;
        }

        /// <summary>
        /// Java calls this on a subclass instance. The receiver and arguments arrive as raw JNI
        /// handles and are turned into managed values before the virtual method runs.
        /// </summary>
        static void n_HandleException_Ljava_lang_String_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_exception)
        {
            // DoNotTransfer is used because the Java caller owns these references for the length
            // of the call, so the wrappers must neither take them over nor delete them.
            global::SciChart.Core.Utility.LogCatLoggerFacade __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.LogCatLoggerFacade>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Exception p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_exception, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a subclass override of HandleException is the code that runs.
            __this.HandleException(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the Java handleException, resolved against class_ref on the first managed
        /// call.
        /// </summary>
        static IntPtr id_handleException_Ljava_lang_String_Ljava_lang_Exception_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogCatLoggerFacade']/method[@name='handleException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Exception']]"
        [global::Android.Runtime.Register("handleException", "(Ljava/lang/String;Ljava/lang/Exception;)V", "GetHandleException_Ljava_lang_String_Ljava_lang_Exception_Handler")]
        public virtual unsafe void HandleException(string? tag, global::Java.Lang.Exception? exception)
        {
            if (id_handleException_Ljava_lang_String_Ljava_lang_Exception_ == IntPtr.Zero)
                id_handleException_Ljava_lang_String_Ljava_lang_Exception_ = JNIEnv.GetMethodID(class_ref, "handleException", "(Ljava/lang/String;Ljava/lang/Exception;)V");
            // NewString creates a JNI local reference for the tag, and the finally block deletes
            // it.
            IntPtr native_tag = JNIEnv.NewString(tag);
            try
            {
                // Two slots in the order of the JNI signature: the tag first, then the exception.
                JValue* __args = stackalloc JValue[2];
                __args [0] = new JValue(native_tag);
                // The exception is passed by its existing handle, so no new reference is made for
                // it and none is deleted below.
                __args [1] = new JValue(exception);
                // For the exact type this is a normal virtual call. For a subclass it is a
                // nonvirtual call to this class's Java method; a virtual call would land on the
                // subclass's Java override, which calls back into managed code and loops when that
                // override calls base. The nonvirtual path looks its method ID up on every call
                // instead of caching it.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object) this).Handle, id_handleException_Ljava_lang_String_Ljava_lang_Exception_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod((((global::Java.Lang.Object) this).Handle), ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "handleException", "(Ljava/lang/String;Ljava/lang/Exception;)V"), __args);
            }
            finally
            {
                // The finally block frees this reference whether or not the Java call throws.
                JNIEnv.DeleteLocalRef (native_tag);
            }
        }

        /// <summary>
        /// Cached callback delegate for Java calls of logError, built on the first request.
        /// </summary>
        static Delegate cb_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// Named in LogError's Register attribute. It creates the wrapped delegate once and then
        /// returns the cached one.
        /// </summary>
        static Delegate GetLogError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
                cb_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_LogError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
            return cb_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Java-to-managed path for logError: the tag, the format and the argument array are
        /// converted, and then the possibly overridden LogError runs.
        /// </summary>
        static void n_LogError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_stringFormat, IntPtr native_args)
        {
            global::SciChart.Core.Utility.LogCatLoggerFacade __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.LogCatLoggerFacade>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString(native_stringFormat, JniHandleOwnership.DoNotTransfer);
            // p2 is a managed array separate from the Java array, which is why the changes are
            // copied back below.
            global::Java.Lang.Object[] p2 = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray(native_args, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
            __this.LogError(p0, p1, p2);
            // Writes any elements the override replaced back into the caller's Java array. This is
            // skipped when Java passed no array.
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p2, native_args);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the Java logError, filled on the first managed call.
        /// </summary>
        static IntPtr id_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogCatLoggerFacade']/method[@name='logError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object[]']]"
        [global::Android.Runtime.Register("logError", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetLogError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void LogError(string? tag, string? stringFormat, params global::Java.Lang.Object?[]? args)
        {
            if (id_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "logError", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
            IntPtr native_tag = JNIEnv.NewString(tag);
            IntPtr native_stringFormat = JNIEnv.NewString(stringFormat);
            // NewArray builds a Java Object[] from the elements of args. Because of params,
            // callers can list the values directly.
            IntPtr native_args = JNIEnv.NewArray(args);
            try
            {
                // Three slots matching the Java signature: the tag, the format and then the
                // argument array.
                JValue* __args = stackalloc JValue[3];
                __args [0] = new JValue(native_tag);
                __args [1] = new JValue(native_stringFormat);
                __args [2] = new JValue(native_args);
                // Same dispatch rule as HandleException: a virtual call for the exact type, and
                // for subclasses a nonvirtual call to this class's Java logError.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object) this).Handle, id_logError_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod((((global::Java.Lang.Object) this).Handle), ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "logError", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef (native_tag);
                JNIEnv.DeleteLocalRef (native_stringFormat);
                // When args is null, no Java array is copied back or deleted here.
                if (args != null)
                {
                    // Copies the Java array back into args before its reference is dropped, so any
                    // element changes made on the Java side appear in the caller's array.
                    JNIEnv.CopyArray(native_args, args);
                    JNIEnv.DeleteLocalRef(native_args);
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for Java calls of logInfo.
        /// </summary>
        static Delegate cb_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetLogInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
                cb_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_LogInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
            return cb_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Same conversion and copy-back steps as the logError callback, ending in a virtual call
        /// to LogInfo.
        /// </summary>
        static void n_LogInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_stringFormat, IntPtr native_args)
        {
            global::SciChart.Core.Utility.LogCatLoggerFacade __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.LogCatLoggerFacade>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString(native_stringFormat, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object[] p2 = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray(native_args, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
            __this.LogInfo(p0, p1, p2);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p2, native_args);
        }
#pragma warning restore 0169

        static IntPtr id_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogCatLoggerFacade']/method[@name='logInfo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object[]']]"
        [global::Android.Runtime.Register("logInfo", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetLogInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void LogInfo(string? tag, string? stringFormat, params global::Java.Lang.Object?[]? args)
        {
            // Method ID for the Java logInfo, looked up once against class_ref.
            if (id_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "logInfo", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
            IntPtr native_tag = JNIEnv.NewString(tag);
            IntPtr native_stringFormat = JNIEnv.NewString(stringFormat);
            // The argument array is built from args the same way as in LogError, and its copy-back
            // and release depend on args being non-null.
            IntPtr native_args = JNIEnv.NewArray(args);
            try
            {
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(native_tag);
                __args[1] = new JValue(native_stringFormat);
                __args[2] = new JValue(native_args);
                // Virtual call for the exact type. For subclasses a nonvirtual call to this
                // class's logInfo, which keeps an override that calls base from looping.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_logInfo_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod((((global::Java.Lang.Object)this).Handle), ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "logInfo", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_tag);
                JNIEnv.DeleteLocalRef(native_stringFormat);
                // Copies Java-side changes back into args and then frees the array reference, but
                // only when args was given.
                if (args != null)
                {
                    JNIEnv.CopyArray(native_args, args);
                    JNIEnv.DeleteLocalRef (native_args);
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for Java calls of logWarning.
        /// </summary>
        static Delegate cb_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetLogWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
                cb_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_LogWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
            return cb_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Same conversion and copy-back steps as the other log callbacks, ending in a virtual call
        /// to LogWarning.
        /// </summary>
        static void n_LogWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_stringFormat, IntPtr native_args)
        {
            global::SciChart.Core.Utility.LogCatLoggerFacade __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.LogCatLoggerFacade>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer);
            string p1 = global::Android.Runtime.JNIEnv.GetString(native_stringFormat, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object[] p2 = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray(native_args, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
            __this.LogWarning(p0, p1, p2);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p2, native_args);
        }
#pragma warning restore 0169

        static IntPtr id_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='LogCatLoggerFacade']/method[@name='logWarning' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object[]']]"
        [global::Android.Runtime.Register("logWarning", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetLogWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void LogWarning(string? tag, string? stringFormat, params global::Java.Lang.Object?[]? args)
        {
            // Method ID for the Java logWarning, looked up once against class_ref.
            if (id_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "logWarning", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
            IntPtr native_tag = JNIEnv.NewString(tag);
            IntPtr native_stringFormat = JNIEnv.NewString(stringFormat);
            // The tag, the format and the array each become local references that the finally
            // block releases.
            IntPtr native_args = JNIEnv.NewArray(args);
            try
            {
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(native_tag);
                __args[1] = new JValue(native_stringFormat);
                __args[2] = new JValue(native_args);
                // Same exact-type versus subclass dispatch as the other log methods.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_logWarning_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod((((global::Java.Lang.Object)this).Handle), ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "logWarning", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_tag);
                JNIEnv.DeleteLocalRef(native_stringFormat);
                // As in LogError: a null args means there is nothing to copy back or delete.
                if (args != null)
                {
                    JNIEnv.CopyArray(native_args, args);
                    JNIEnv.DeleteLocalRef (native_args);
                }
            }
        }

    }
}
