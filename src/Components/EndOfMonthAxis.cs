/*
 * Moves each major tick of a date-time chart axis back by one day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.DataVisualization.Charting;

namespace Silverlight.Charting.Charts.Components
{
    public class EndOfMonthAxis : DateTimeAxis
    {
        protected override IEnumerable<DateTime> GetMajorAxisValues(Size availableSize)
        {
            // If the base axis puts a tick on the first of a month, it is drawn on the last day of
            // the month before.
            return base.GetMajorAxisValues(availableSize).Select(date => date.AddDays(-1));
        }
    }
}
