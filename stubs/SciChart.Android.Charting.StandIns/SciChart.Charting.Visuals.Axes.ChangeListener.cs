// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.ChangeListener {
	[Register ("com/scichart/charting/visuals/changeListener/IChartListener", DoNotGenerateAcw = true)]
	public interface IChartListener : IJavaObject {
		void OnCollectionChanged (int propertyId, global::SciChart.Core.Observable.CollectionChangedEventArgs args);
		void OnPropertyChanged (int propertyId);
	}

	[Register ("com/scichart/charting/visuals/changeListener/IChartListenerService", DoNotGenerateAcw = true)]
	public interface IChartListenerService : IJavaObject {
		void AddListener (global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener listener);
		void RemoveListener (global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener listener);
		void OnCollectionChanged (int propertyId, global::SciChart.Core.Observable.CollectionChangedEventArgs args);
		void OnPropertyChanged (int propertyId);
	}
}
