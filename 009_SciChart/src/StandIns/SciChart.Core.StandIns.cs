// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts
// use and no part holds: written from their callers, members that are called only. Like the
// rest of this binding, they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Cpp {
	[Register ("com/scichart/core/cpp/IntVector", DoNotGenerateAcw = true)]
	public class IntVector : Java.Lang.Object {
		protected IntVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace SciChart.Core.Common {
	[Register ("com/scichart/core/common/Func1", DoNotGenerateAcw = true)]
	public interface IFunc1 : IJavaObject { }
}

namespace SciChart.Core.Framework {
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

namespace SciChart.Core.Model {
	[Register ("com/scichart/core/model/IValues", DoNotGenerateAcw = true)]
	public interface IValues<T> : IJavaObject { }
}

namespace SciChart.Core.Observable {
	[Register ("com/scichart/core/observable/ObservableCollection", DoNotGenerateAcw = true)]
	public class ObservableCollection : Java.Util.ArrayList {
		protected ObservableCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Walks the list by index, converting each Java item to T.</summary>
		protected class Enumerator<T> : System.Collections.Generic.IEnumerator<T> {
			readonly ObservableCollection list;
			readonly Func<Java.Lang.Object, T> convert;
			int index = -1;
			public Enumerator (ObservableCollection list, Func<Java.Lang.Object, T> convert) { this.list = list; this.convert = convert; }
			public T Current => convert (list.Get (index));
			object System.Collections.IEnumerator.Current => Current;
			public bool MoveNext () => ++index < list.Size ();
			public void Reset () => index = -1;
			public void Dispose () { }
		}
	}

	[Register ("com/scichart/core/observable/CollectionChangedEventArgs", DoNotGenerateAcw = true)]
	public class CollectionChangedEventArgs : Java.Lang.Object {
		protected CollectionChangedEventArgs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/core/observable/ICollectionObserver", DoNotGenerateAcw = true)]
	public interface ICollectionObserver : IJavaObject { }
}

namespace SciChart.Core.Utility {
	[Register ("com/scichart/core/utility/ISciChartDebugLoggerFacade", DoNotGenerateAcw = true)]
	public interface ISciChartDebugLoggerFacade : IJavaObject { }
}

namespace SciChart.Core.Utility.Touch {
	[Register ("com/scichart/core/utility/touch/IReceiveMotionEvents", DoNotGenerateAcw = true)]
	public interface IReceiveMotionEvents : IJavaObject {
		bool InternalReceiveHandledEvents { get; }
		bool IsEnabled { get; }
		string Name { get; }
		void OnGenericMotion (ModifierTouchEventArgs args);
		void OnTouch (ModifierTouchEventArgs args);
	}

	[Register ("com/scichart/core/utility/touch/IPublishMotionEvents", DoNotGenerateAcw = true)]
	public interface IPublishMotionEvents : IJavaObject { }

	[Register ("com/scichart/core/utility/touch/IMotionEventManager", DoNotGenerateAcw = true)]
	public interface IMotionEventManager : IJavaObject { }
}
