/*
 * Wraps a Java tick container so managed chart code can read its tick lists and flags, and reset
 * them, through JNI. Each member looks up its Java method ID once into a static field, then
 * invokes that method on the Java object held in Handle. No tick data is kept on the managed side,
 * so every read reflects the current Java state. Because the class is sealed, its members call
 * Java directly, with no path for managed overrides.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/AxisTicks", DoNotGenerateAcw=true)]
	public sealed class AxisTicks : global::Java.Lang.Object, global::SciChart.Core.Framework.ICleanable {
		
		/// <summary>
		/// Cache slot for the Java class reference. FindClass fills it on the first use of
		/// class_ref and returns the cached value afterwards, so all instances share one lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/tickProviders/AxisTicks", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AxisTicks); }
		}

		/// <summary>
		/// Builds a wrapper around a Java object that already exists; transfer decides whether the
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		internal AxisTicks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved on the first construction and
		/// then shared.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/constructor[@name='AxisTicks' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AxisTicks () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AxisTicks)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Resolve the constructor ID once; later constructions reuse the static value.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the constructor call are split so the wrapper holds the handle
				// before the Java constructor runs. TransferLocalRef lets the wrapper take over
				// the local reference that was returned.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getCullingPriorities;
		/// <summary>
		/// Each read calls Java's getCullingPriorities and wraps the IntegerValues it returns.
		/// </summary>
		public unsafe global::SciChart.Core.Model.IntegerValues CullingPriorities {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/method[@name='getCullingPriorities' and count(parameter)=0]"
			[Register ("getCullingPriorities", "()Lcom/scichart/core/model/IntegerValues;", "")]
			get {
				if (id_getCullingPriorities == IntPtr.Zero)
					id_getCullingPriorities = JNIEnv.GetMethodID (class_ref, "getCullingPriorities", "()Lcom/scichart/core/model/IntegerValues;");
				try {
					// TransferLocalRef lets the returned wrapper take over the local reference
					// produced by CallObjectMethod.
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.IntegerValues> (JNIEnv.CallObjectMethod  (Handle, id_getCullingPriorities), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isEmpty;
		/// <summary>
		/// Asks Java's isEmpty on every read; the answer is never cached here.
		/// </summary>
		public unsafe bool IsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/method[@name='isEmpty' and count(parameter)=0]"
			[Register ("isEmpty", "()Z", "")]
			get {
				if (id_isEmpty == IntPtr.Zero)
					id_isEmpty = JNIEnv.GetMethodID (class_ref, "isEmpty", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isEmpty);
				} finally {
				}
			}
		}

		static IntPtr id_isFirstMajorTickEven;
		static IntPtr id_setIsFirstMajorTickEven_Z;
		/// <summary>
		/// The getter and setter each cache their own method ID, because the Java getter and setter
		/// are separate methods with different signatures.
		/// </summary>
		public unsafe bool IsFirstMajorTickEven {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/method[@name='isFirstMajorTickEven' and count(parameter)=0]"
			[Register ("isFirstMajorTickEven", "()Z", "")]
			get {
				if (id_isFirstMajorTickEven == IntPtr.Zero)
					id_isFirstMajorTickEven = JNIEnv.GetMethodID (class_ref, "isFirstMajorTickEven", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isFirstMajorTickEven);
				} finally {
				}
			}
			[Register ("setIsFirstMajorTickEven", "(Z)V", "")]
			set {
				if (id_setIsFirstMajorTickEven_Z == IntPtr.Zero)
					id_setIsFirstMajorTickEven_Z = JNIEnv.GetMethodID (class_ref, "setIsFirstMajorTickEven", "(Z)V");
				// One stack JValue carries the bool argument for the duration of this call only.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallVoidMethod  (Handle, id_setIsFirstMajorTickEven_Z, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getMajorTicks;
		/// <summary>
		/// Each read makes a fresh JNI call and wraps the DoubleValues it returns, so changes made
		/// on the Java side show up on the next read.
		/// </summary>
		public unsafe global::SciChart.Core.Model.DoubleValues MajorTicks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/method[@name='getMajorTicks' and count(parameter)=0]"
			[Register ("getMajorTicks", "()Lcom/scichart/core/model/DoubleValues;", "")]
			get {
				if (id_getMajorTicks == IntPtr.Zero)
					id_getMajorTicks = JNIEnv.GetMethodID (class_ref, "getMajorTicks", "()Lcom/scichart/core/model/DoubleValues;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (JNIEnv.CallObjectMethod  (Handle, id_getMajorTicks), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getMinorTicks;
		/// <summary>
		/// Works like MajorTicks but reads the minor list through its own cached method ID.
		/// </summary>
		public unsafe global::SciChart.Core.Model.DoubleValues MinorTicks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/method[@name='getMinorTicks' and count(parameter)=0]"
			[Register ("getMinorTicks", "()Lcom/scichart/core/model/DoubleValues;", "")]
			get {
				if (id_getMinorTicks == IntPtr.Zero)
					id_getMinorTicks = JNIEnv.GetMethodID (class_ref, "getMinorTicks", "()Lcom/scichart/core/model/DoubleValues;");
				try {
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (JNIEnv.CallObjectMethod  (Handle, id_getMinorTicks), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_clear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='AxisTicks']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "")]
		public unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_clear);
			} finally {
			}
		}

	}
}
