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
	[Register ("com/scichart/core/common/Func1", "", "SciChart.Core.Common.IFunc1Invoker")]
	public interface IFunc1 : IJavaObject { }
}

namespace SciChart.Core.Framework {
	[Register ("com/scichart/core/framework/IHitTestable", "", "SciChart.Core.Framework.IHitTestableInvoker")]
	public interface IHitTestable : IJavaObject { }

	[Register ("com/scichart/core/framework/IView", "", "SciChart.Core.Framework.IViewInvoker")]
	public interface IView : IJavaObject {
		int Height { get; }
		int Width { get; }
	}

	[Register ("com/scichart/core/framework/IContextProvider", "", "SciChart.Core.Framework.IContextProviderInvoker")]
	public interface IContextProvider : IJavaObject {
		Android.Content.Context Context { get; }
	}

	[Register ("com/scichart/core/framework/IInvalidatableElement", "", "SciChart.Core.Framework.IInvalidatableElementInvoker")]
	public interface IInvalidatableElement : IJavaObject {
		void InvalidateElement ();
	}

	[Register ("com/scichart/core/framework/IAttachable", "", "SciChart.Core.Framework.IAttachableInvoker")]
	public interface IAttachable : IJavaObject {
		bool IsAttached { get; }
		void AttachTo (global::SciChart.Core.IServiceContainer services);
		void Detach ();
	}

	[Register ("com/scichart/core/framework/ICleanable", "", "SciChart.Core.Framework.ICleanableInvoker")]
	public interface ICleanable : IJavaObject { }

	[Register ("com/scichart/core/framework/IUpdateSuspender", "", "SciChart.Core.Framework.IUpdateSuspenderInvoker")]
	public interface IUpdateSuspender : Java.Lang.IAutoCloseable {
		bool IsSuspended { get; }
		bool ResumeTargetOnClose { get; set; }
	}

	[Register ("com/scichart/core/framework/ISuspendable", "", "SciChart.Core.Framework.ISuspendableInvoker")]
	public interface ISuspendable : IJavaObject {
		bool IsSuspended { get; }
		Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount { get; }
		void DecrementSuspend ();
		void ResumeUpdates (IUpdateSuspender suspender);
		IUpdateSuspender SuspendUpdates ();
	}

	[Register ("com/scichart/core/framework/ISuspendableWithLock", "", "SciChart.Core.Framework.ISuspendableWithLockInvoker")]
	public interface ISuspendableWithLock : ISuspendable {
		Java.Util.Concurrent.Locks.IReadWriteLock Lock { get; }
	}
}

namespace SciChart.Core.Model {
	[Register ("com/scichart/core/model/IValues", "", "SciChart.Core.Model.IValuesInvoker")]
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

	[Register ("com/scichart/core/observable/ICollectionObserver", "", "SciChart.Core.Observable.ICollectionObserverInvoker")]
	public interface ICollectionObserver : IJavaObject { }
}

namespace SciChart.Core.Utility {
	[Register ("com/scichart/core/utility/ISciChartDebugLoggerFacade", "", "SciChart.Core.Utility.ISciChartDebugLoggerFacadeInvoker")]
	public interface ISciChartDebugLoggerFacade : IJavaObject { }
}

namespace SciChart.Core.Utility.Touch {
	[Register ("com/scichart/core/utility/touch/IReceiveMotionEvents", "", "SciChart.Core.Utility.Touch.IReceiveMotionEventsInvoker")]
	public interface IReceiveMotionEvents : IJavaObject {
		bool InternalReceiveHandledEvents { get; }
		bool IsEnabled { get; }
		string Name { get; }
		void OnGenericMotion (ModifierTouchEventArgs args);
		void OnTouch (ModifierTouchEventArgs args);
	}

	[Register ("com/scichart/core/utility/touch/IPublishMotionEvents", "", "SciChart.Core.Utility.Touch.IPublishMotionEventsInvoker")]
	public interface IPublishMotionEvents : IJavaObject { }

	[Register ("com/scichart/core/utility/touch/IMotionEventManager", "", "SciChart.Core.Utility.Touch.IMotionEventManagerInvoker")]
	public interface IMotionEventManager : IJavaObject { }
}
