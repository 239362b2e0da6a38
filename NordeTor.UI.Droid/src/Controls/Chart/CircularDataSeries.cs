/*
 * An XY data series that, when given a range, sets SciChart's FIFO capacity so the series keeps
 * only that many points and drops the oldest as new ones arrive.
 */
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;
using SciChart.Data.Model;
using System;

namespace NordeTor.UI.Droid.Controls.Chart
{
    public class CircularDataSeries<TXDataType, TYDataType> : XyDataSeries<TXDataType, TYDataType>
        where TXDataType : IComparable
        where TYDataType : IComparable
    {
        private readonly int _range;

        public CircularDataSeries(int range = -1)
        {
            // -1 is the default and leaves FifoCapacityValue at the base class setting.
            if(range!=-1)
                FifoCapacityValue = range;
        }
    }
}
