/*
 * Binds a Java class's static void methods and five string constants for use from .NET. Each
 * static method resolves its JNI method ID on its first call, keeps it in its own static field,
 * and then invokes the Java method on class_ref. TryLoadLibrary also turns its string argument
 * into a JNI local reference and deletes it after the call. Instances hold no state; the
 * constructors only bind or create a Java peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Utility {


    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']"
    [global::Android.Runtime.Register ("com/scichart/core/utility/NativeLibraryHelper", DoNotGenerateAcw=true)]
    public sealed class NativeLibraryHelper : global::Java.Lang.Object {

        /// <summary>
        /// Each Register attribute maps a constant to the Java field it names. Because they are C#
        /// const, the values are compiled into calling assemblies, so changing one means rebuilding
        /// those callers.
        /// </summary>
        [Register ("CHARTING")]
        public const string Charting = (string) "charting";
        [Register ("CHARTING_3D")]
        public const string Charting3d = (string) "charting3d";
        [Register ("CORE")]
        public const string Core = (string) "core";
        [Register ("DATA")]
        public const string Data = (string) "data";
        [Register ("DRAWING")]
        public const string Drawing = (string) "drawing";

        /// <summary>
        /// Cached class reference shared by every static method below, filled on the first read of
        /// class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // FindClass stores the reference in java_class_handle the first time and returns
                // the stored reference after that.
                return JNIEnv.FindClass ("com/scichart/core/utility/NativeLibraryHelper", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (NativeLibraryHelper); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance under the given ownership rule.
        /// </summary>
        internal NativeLibraryHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/constructor[@name='NativeLibraryHelper' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public NativeLibraryHelper ()
            : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means this peer wraps an existing Java object, so the
            // constructor stops here.
            if (Handle != global::System.IntPtr.Zero)
                return;

            if (GetType () != typeof (NativeLibraryHelper)) {
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The constructor ID is looked up once and then reused for every later construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Each method below keeps its own ID field, so looking one up does not fill the others.
        /// </summary>
        static IntPtr id_tryLoadCharting3DLibrary;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/method[@name='tryLoadCharting3DLibrary' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tryLoadCharting3DLibrary", "()V", "")]
        public static void TryLoadCharting3DLibrary ()
        {
            // GetStaticMethodID runs only while the cached ID is zero, and every later call reuses
            // it.
            if (id_tryLoadCharting3DLibrary == IntPtr.Zero)
                id_tryLoadCharting3DLibrary = JNIEnv.GetStaticMethodID (class_ref, "tryLoadCharting3DLibrary", "()V");
            // A static call on class_ref with no arguments, so no argument buffer or local
            // references are needed.
            JNIEnv.CallStaticVoidMethod  (class_ref, id_tryLoadCharting3DLibrary);
        }

        static IntPtr id_tryLoadChartingLibrary;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/method[@name='tryLoadChartingLibrary' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tryLoadChartingLibrary", "()V", "")]
        public static void TryLoadChartingLibrary ()
        {
            // Same lazy lookup and argument-free static call, for tryLoadChartingLibrary.
            if (id_tryLoadChartingLibrary == IntPtr.Zero)
                id_tryLoadChartingLibrary = JNIEnv.GetStaticMethodID (class_ref, "tryLoadChartingLibrary", "()V");
            JNIEnv.CallStaticVoidMethod  (class_ref, id_tryLoadChartingLibrary);
        }

        static IntPtr id_tryLoadCoreLibrary;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/method[@name='tryLoadCoreLibrary' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tryLoadCoreLibrary", "()V", "")]
        public static void TryLoadCoreLibrary ()
        {
            // Same pattern again, for tryLoadCoreLibrary.
            if (id_tryLoadCoreLibrary == IntPtr.Zero)
                id_tryLoadCoreLibrary = JNIEnv.GetStaticMethodID (class_ref, "tryLoadCoreLibrary", "()V");
            JNIEnv.CallStaticVoidMethod  (class_ref, id_tryLoadCoreLibrary);
        }

        static IntPtr id_tryLoadDataLibrary;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/method[@name='tryLoadDataLibrary' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tryLoadDataLibrary", "()V", "")]
        public static void TryLoadDataLibrary ()
        {
            // Same pattern, for tryLoadDataLibrary.
            if (id_tryLoadDataLibrary == IntPtr.Zero)
                id_tryLoadDataLibrary = JNIEnv.GetStaticMethodID (class_ref, "tryLoadDataLibrary", "()V");
            JNIEnv.CallStaticVoidMethod  (class_ref, id_tryLoadDataLibrary);
        }

        static IntPtr id_tryLoadDrawingLibrary;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/method[@name='tryLoadDrawingLibrary' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tryLoadDrawingLibrary", "()V", "")]
        public static void TryLoadDrawingLibrary ()
        {
            // Same pattern, for tryLoadDrawingLibrary.
            if (id_tryLoadDrawingLibrary == IntPtr.Zero)
                id_tryLoadDrawingLibrary = JNIEnv.GetStaticMethodID (class_ref, "tryLoadDrawingLibrary", "()V");
            JNIEnv.CallStaticVoidMethod  (class_ref, id_tryLoadDrawingLibrary);
        }

        static IntPtr id_tryLoadLibrary_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility']/class[@name='NativeLibraryHelper']/method[@name='tryLoadLibrary' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("tryLoadLibrary", "(Ljava/lang/String;)V", "")]
        public static unsafe void TryLoadLibrary (string? nativeLibrary)
        {
            // The ID for the one-parameter tryLoadLibrary is resolved on first use, like the
            // others.
            if (id_tryLoadLibrary_Ljava_lang_String_ == IntPtr.Zero)
                id_tryLoadLibrary_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "tryLoadLibrary", "(Ljava/lang/String;)V");
            // A local reference for the string argument. This is the only method here that
            // allocates one, which is why it alone uses try/finally.
            IntPtr native_nativeLibrary = JNIEnv.NewString (nativeLibrary);
            try {
                // One slot, matching the single String parameter in the JNI signature.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_nativeLibrary);
                JNIEnv.CallStaticVoidMethod  (class_ref, id_tryLoadLibrary_Ljava_lang_String_, __args);
            } finally {
                // Freed in the finally block, so the reference is released even if the Java call
                // throws.
                JNIEnv.DeleteLocalRef (native_nativeLibrary);
            }
        }

    }
}
