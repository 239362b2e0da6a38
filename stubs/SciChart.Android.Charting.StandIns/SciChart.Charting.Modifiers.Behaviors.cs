// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers.Behaviors {
	[Register ("com/scichart/charting/modifiers/behaviors/AxisTooltipsBehaviorBase", DoNotGenerateAcw = true)]
	public abstract class AxisTooltipsBehaviorBase : global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior {
		protected AxisTooltipsBehaviorBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Always calls func through Java virtual dispatch. A generated binding makes a nonvirtual
		/// call to the Java base method when the instance is a managed subclass, so an override
		/// that calls this base method does not come back to itself.
		/// </summary>
		public virtual global::SciChart.Charting.Visuals.Axes.IAxisTooltip Func (global::SciChart.Charting.Visuals.Axes.IAxis axis) => global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisTooltip> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "func", "(Lcom/scichart/charting/visuals/axes/IAxis;)Lcom/scichart/charting/visuals/axes/IAxisTooltip;"), new JValue (axis)), JniHandleOwnership.TransferLocalRef);
		public abstract global::Java.Lang.Object Func (global::Java.Lang.Object axis);
		protected abstract void UpdateXAxisTooltip (global::SciChart.Charting.Visuals.Axes.IAxisTooltip tooltip, global::Android.Graphics.PointF point);
		protected abstract void UpdateYAxisTooltip (global::SciChart.Charting.Visuals.Axes.IAxisTooltip tooltip, global::Android.Graphics.PointF point);
	}

	[Register ("com/scichart/charting/modifiers/behaviors/CrossDrawableBehavior", DoNotGenerateAcw = true)]
	public class CrossDrawableBehavior : Java.Lang.Object {
		protected CrossDrawableBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/behaviors/ITooltipContainer", DoNotGenerateAcw = true)]
	public interface ITooltipContainer : IJavaObject { }

	[Register ("com/scichart/charting/modifiers/behaviors/TooltipBehavior", DoNotGenerateAcw = true)]
	public class TooltipBehavior : Java.Lang.Object {
		protected TooltipBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/behaviors/TooltipLayout", DoNotGenerateAcw = true)]
	public class TooltipLayout : Java.Lang.Object {
		protected TooltipLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/behaviors/DrawableBehavior", DoNotGenerateAcw = true)]
	public abstract class DrawableBehavior : global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior {
		protected DrawableBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected abstract void OnDrawOverlay (global::Android.Graphics.Canvas canvas);
	}
}
