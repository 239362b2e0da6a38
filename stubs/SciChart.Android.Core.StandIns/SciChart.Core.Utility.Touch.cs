// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Utility.Touch {
	[Register ("com/scichart/core/utility/touch/IMotionEventDispatcher", DoNotGenerateAcw = true)]
	public interface IMotionEventDispatcher : IJavaObject { }

	[Register ("com/scichart/core/utility/touch/IReceiveMotionEventGroup", DoNotGenerateAcw = true)]
	public interface IReceiveMotionEventGroup : IJavaObject { }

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
