/*
 * Carries the int property identifier from a Java property-change callback to managed EventHandler
 * subscribers.
 */
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
	public class PropertyChangedEventArgs : System.EventArgs
	{
		private int propertyId;
		public PropertyChangedEventArgs(int propertyId)
		{
			this.propertyId = propertyId;
		}

		public int PropertyId => propertyId;
	} 
}
