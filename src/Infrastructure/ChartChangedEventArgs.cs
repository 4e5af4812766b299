/*
 * Event data carrying the chart type that changed, fixed at construction because the setter is
 * private.
 */
using System;

namespace Silverlight.Charting.Charts.Infrastructure
{
    public class ChartChangedEventArgs : EventArgs
    {
        public ChartChangedEventArgs(Enums.ChartType chart)
        {
            Chart = chart;
        }

        public Enums.ChartType Chart { get; private set; }
    }
}
