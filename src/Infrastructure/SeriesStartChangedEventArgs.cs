/*
 * Event data carrying a new series start date, set once in the constructor and read-only
 * afterward.
 */
using System;

namespace Silverlight.Charting.Charts.Infrastructure
{
    public class SeriesStartChangedEventArgs : EventArgs
    {
        public SeriesStartChangedEventArgs(DateTime seriesStart)
        {
            SeriesStart = seriesStart;
        }

        public DateTime SeriesStart { get; private set; }
    }
}
