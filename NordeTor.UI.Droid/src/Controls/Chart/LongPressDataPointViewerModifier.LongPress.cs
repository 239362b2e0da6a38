using SciChart.Charting.Visuals.Axes;

namespace NordeTor.UI.Droid.Controls.Chart
{
    public partial class LongPressDataPointViewerModifier
    {
        /// <summary>
        /// A press held for the long-press time: the time and value under the finger, read from the
        /// chart's time axis and the annotation axis, are shown at the touch point.
        /// </summary>
        private void OnLongPressOccured()
        {
            var xAxis = _chartSurface?.XAxes?.GetAxisById(_xAxisId) as AxisCore;
            var yAxis = _chartSurface?.YAxes?.GetAxisById(_annotationAxisId) as AxisCore;
            if (xAxis == null || yAxis == null)
                return;

            var xData = xAxis.GetDataValue(_currentXPosition);
            var yData = yAxis.GetDataValue(_currentYPosition) as Java.Lang.Double;
            var xDate = xData as Java.Util.Date;
            if (xDate == null || yData == null)
                return;

            AddMarkerToCoordinates(epoch.AddMilliseconds(xDate.Time), yData.DoubleValue(), _currentXPosition, _currentYPosition);
        }
    }
}
