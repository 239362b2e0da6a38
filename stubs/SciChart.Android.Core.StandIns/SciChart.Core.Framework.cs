// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Framework {
	[Register ("com/scichart/core/framework/DisposableBase", DoNotGenerateAcw = true)]
	public abstract class DisposableBase : Java.Lang.Object, IDisposable {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/core/framework/DisposableBase", ref java_class_handle);
		protected DisposableBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>Java's dispose() of the library object, not the release of the managed peer.</summary>
		public new virtual void Dispose () => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "dispose", "()V"));
	}

	[Register ("com/scichart/core/framework/IDisposable", DoNotGenerateAcw = true)]
	public interface IDisposable : IJavaObject { }

	[Register ("com/scichart/core/framework/IViewContainer", DoNotGenerateAcw = true)]
	public interface IViewContainer : IJavaObject { }

	[Register ("com/scichart/core/framework/InvalidatableElementCallback", DoNotGenerateAcw = true)]
	public class InvalidatableElementCallback : Java.Lang.Object {
		protected InvalidatableElementCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>
	/// This stub is empty apart from the JNI handle constructor, and the same holds for the typed
	/// smart property classes below. In the library, these classes hold a value that is read and
	/// set as a strong or weak value.
	/// </summary>
	[Register ("com/scichart/core/framework/SmartProperty", DoNotGenerateAcw = true)]
	public class SmartProperty : Java.Lang.Object {
		protected SmartProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/core/framework/SmartProperty$IPropertyChangeListener", DoNotGenerateAcw = true)]
		public interface IPropertyChangeListener : IJavaObject { }
	}

	[Register ("com/scichart/core/framework/SmartPropertyBoolean", DoNotGenerateAcw = true)]
	public class SmartPropertyBoolean : Java.Lang.Object {
		protected SmartPropertyBoolean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/core/framework/SmartPropertyBoolean$IPropertyChangeListener", DoNotGenerateAcw = true)]
		public interface IPropertyChangeListener : IJavaObject { }
	}

	[Register ("com/scichart/core/framework/SmartPropertyDouble", DoNotGenerateAcw = true)]
	public class SmartPropertyDouble : Java.Lang.Object {
		protected SmartPropertyDouble (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/core/framework/SmartPropertyDouble$IPropertyChangeListener", DoNotGenerateAcw = true)]
		public interface IPropertyChangeListener : IJavaObject { }
	}

	[Register ("com/scichart/core/framework/SmartPropertyFloat", DoNotGenerateAcw = true)]
	public class SmartPropertyFloat : Java.Lang.Object {
		protected SmartPropertyFloat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/core/framework/SmartPropertyFloat$IPropertyChangeListener", DoNotGenerateAcw = true)]
		public interface IPropertyChangeListener : IJavaObject { }
	}

	[Register ("com/scichart/core/framework/SmartPropertyInteger", DoNotGenerateAcw = true)]
	public class SmartPropertyInteger : Java.Lang.Object {
		protected SmartPropertyInteger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/core/framework/SmartPropertyInteger$IPropertyChangeListener", DoNotGenerateAcw = true)]
		public interface IPropertyChangeListener : IJavaObject { }
	}

	[Register ("com/scichart/core/framework/IHitTestable", DoNotGenerateAcw = true)]
	public interface IHitTestable : IJavaObject { }

	[Register ("com/scichart/core/framework/IView", DoNotGenerateAcw = true)]
	public interface IView : IJavaObject {
		int Height { get; }
		int Width { get; }
	}

	[Register ("com/scichart/core/framework/IContextProvider", DoNotGenerateAcw = true)]
	public interface IContextProvider : IJavaObject {
		Android.Content.Context Context { get; }
	}

	[Register ("com/scichart/core/framework/IInvalidatableElement", DoNotGenerateAcw = true)]
	public interface IInvalidatableElement : IJavaObject {
		void InvalidateElement ();
	}

	[Register ("com/scichart/core/framework/IAttachable", DoNotGenerateAcw = true)]
	public interface IAttachable : IJavaObject {
		bool IsAttached { get; }
		void AttachTo (global::SciChart.Core.IServiceContainer services);
		void Detach ();
	}

	[Register ("com/scichart/core/framework/ICleanable", DoNotGenerateAcw = true)]
	public interface ICleanable : IJavaObject { }

	[Register ("com/scichart/core/framework/IUpdateSuspender", DoNotGenerateAcw = true)]
	public interface IUpdateSuspender : Java.Lang.IAutoCloseable {
		bool IsSuspended { get; }
		bool ResumeTargetOnClose { get; set; }
	}

	[Register ("com/scichart/core/framework/ISuspendable", DoNotGenerateAcw = true)]
	public interface ISuspendable : IJavaObject {
		bool IsSuspended { get; }
		Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount { get; }
		void DecrementSuspend ();
		void ResumeUpdates (IUpdateSuspender suspender);
		IUpdateSuspender SuspendUpdates ();
	}

	[Register ("com/scichart/core/framework/ISuspendableWithLock", DoNotGenerateAcw = true)]
	public interface ISuspendableWithLock : ISuspendable {
		Java.Util.Concurrent.Locks.IReadWriteLock Lock { get; }
	}
}

namespace SciChart.Core.Framework {
	[Register ("com/scichart/core/framework/Orientation", DoNotGenerateAcw = true)]
	public enum Orientation { Horizontal = 0, Vertical = 1 }
}
