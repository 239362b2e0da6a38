/*
 * Carries the int identifier and the core library's collection-change arguments from a Java
 * callback to managed EventHandler subscribers as one EventArgs; both values are fixed at
 * construction.
 */
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
    public class CollectionChangedEventArgs : System.EventArgs
    {
	    private int propertyId;
	    private SciChart.Core.Observable.CollectionChangedEventArgs args;
	    public CollectionChangedEventArgs(int propertyId, SciChart.Core.Observable.CollectionChangedEventArgs args)
	    {
		    this.propertyId = propertyId;
		    this.args = args;
	    }
	    public int PropertyId => propertyId;
	    public SciChart.Core.Observable.CollectionChangedEventArgs Args => args;
    }
}
