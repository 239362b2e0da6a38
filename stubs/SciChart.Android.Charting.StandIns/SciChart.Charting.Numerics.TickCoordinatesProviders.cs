// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickCoordinatesProviders {
	[Register ("com/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider", DoNotGenerateAcw = true)]
	public interface ITickCoordinatesProvider : IJavaObject {
		global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates TickCoordinates { get; }
		void Update ();
		bool IsAttached { get; }
		void AttachTo (global::SciChart.Core.IServiceContainer services);
		void Detach ();
	}

	[Register ("com/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinates", DoNotGenerateAcw = true)]
	public class TickCoordinates : Java.Lang.Object {
		protected TickCoordinates (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinatesProviderBase", DoNotGenerateAcw = true)]
	public abstract class TickCoordinatesProviderBase : global::SciChart.Charting.Numerics.AxisProviderBase {
		protected TickCoordinatesProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates TickCoordinates => global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinates> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getTickCoordinates", "()Lcom/scichart/charting/numerics/tickCoordinatesProviders/TickCoordinates;")), JniHandleOwnership.TransferLocalRef);
	}
}
