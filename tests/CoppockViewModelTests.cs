/*
 * Checks CoppockViewModel against its built-in data and against data a test swaps in. The tests
 * cover the ten-year view it opens with, what a range command changes and raises, and that a
 * parameter which is not a date is ignored. They also cover the rules that place signal markers.
 * Two helpers read the view model as the chart would: one counts the months inside the shown
 * range, and one formats signal points as strings, so a whole result can be compared in one
 * assertion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.DataVisualization.Charting;
using Silverlight.Charting.Charts.Infrastructure;
using Silverlight.Charting.Charts.Model;
using Silverlight.Charting.Charts.ViewModels;
using Xunit;

namespace Silverlight.Charting.Charts.Tests
{
    public class CoppockViewModelTests
    {
        /// <summary>
        /// Counts the series months that IncludeInSeries admits for the current start, which is the
        /// number of points the chart would draw.
        /// </summary>
        private static int MonthsInRange(CoppockViewModel viewModel)
        {
            return viewModel.CoppockData.SeriesData.Count(item => viewModel.IncludeInSeries(item.Date));
        }

        private static string[] Signals(CoppockViewModel viewModel)
        {
            // Formats each signal as its yyyy-MM-dd date plus its value, so lists of signals
            // compare as plain strings.
            return viewModel.GetSignalItems().Select(item => item.Date.ToString("yyyy-MM-dd") + " " + item.Value).ToArray();
        }

        [Fact]
        public void FirstShowsTenYears()
        {
            var viewModel = new CoppockViewModel();

            Assert.Equal("ASX (2000 - 2010)", viewModel.ChartTitle);
            Assert.Equal(new DateTime(2000, 3, 1), viewModel.SeriesStart);
            Assert.Equal(new DateTime(2010, 3, 1), viewModel.AxisXMaximum);
            Assert.Equal(12, viewModel.AxisXInterval);
            Assert.Equal(DateTimeIntervalType.Months, viewModel.AxisXIntervalType);
            Assert.Equal(new[] { -500, 300, 100 }, new[] { viewModel.AxisYMinimum, viewModel.AxisYMaximum, viewModel.AxisYInterval });
            // Of the built-in months, 110 fall inside the opening range that starts in March 2000.
            Assert.Equal(110, MonthsInRange(viewModel));
            Assert.Equal(new[] { "2003-05-31 -121", "2009-05-31 -407" }, Signals(viewModel));
        }

        [Fact]
        public void RangeButtonShowsOneYear()
        {
            var viewModel = new CoppockViewModel();
            SeriesStartChangedEventArgs raised = null;
            var changed = new List<string>();
            viewModel.SeriesChanged += (sender, e) => raised = e;
            // Every raised property name is kept, so the assertion below can check that the listed
            // ones were all raised, in any order and with repeats allowed.
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            Assert.True(viewModel.ChangeSeriesCommand.CanExecute(viewModel.OneYearSeriesCommandParameter));
            viewModel.ChangeSeriesCommand.Execute(viewModel.OneYearSeriesCommandParameter);

            Assert.Equal(viewModel.OneYearSeriesCommandParameter, raised.SeriesStart);
            // Assert.Subset takes the superset first: each listed name must be among those raised,
            // and other names may be raised as well.
            Assert.Subset(new HashSet<string>(changed), new HashSet<string> { "ChartTitle", "AxisXInterval", "AxisXIntervalType", "AxisYMinimum", "AxisYMaximum", "AxisYInterval" });
            Assert.Equal("ASX (2009 - 2010)", viewModel.ChartTitle);
            Assert.Equal(1, viewModel.AxisXInterval);
            Assert.Equal(new[] { -500, 200 }, new[] { viewModel.AxisYMinimum, viewModel.AxisYMaximum });
            Assert.Equal(12, MonthsInRange(viewModel));
            Assert.Equal(new[] { "2009-05-31 -407" }, Signals(viewModel));
            // The range now shown cannot be chosen again, so its button would be disabled.
            Assert.False(viewModel.ChangeSeriesCommand.CanExecute(viewModel.OneYearSeriesCommandParameter));
        }

        [Fact]
        public void ParameterThatIsNoDateChangesNothing()
        {
            var viewModel = new CoppockViewModel();
            var raised = false;
            viewModel.SeriesChanged += (sender, e) => raised = true;

            // A string that is no date: the command neither raises SeriesChanged nor moves the
            // start away from the ten-year value.
            viewModel.ChangeSeriesCommand.Execute("ten years");

            Assert.False(raised);
            Assert.Equal(viewModel.TenYearSeriesCommandParameter, viewModel.SeriesStart);
            Assert.Equal("ASX (2000 - 2010)", viewModel.ChartTitle);
        }

        [Fact]
        public void SignalRulesArmOnceBelowZeroAndSkipMonthsBeforeTheStart()
        {
            var viewModel = new CoppockViewModel();
            var values = new[] { -50, -40, -45, -30, 0, -10, -5 };
            // Replaces the series with seven months. AddMonths from January 31 clamps to month
            // ends, giving 2020-01-31, 02-29, 03-31, 04-30, 05-31, 06-30 and 07-31.
            viewModel.CoppockData.SeriesData = new LinkedList<DataItem>(values.Select((value, i) =>
                new DataItem { Date = new DateTime(2020, 1, 31).AddMonths(i), Value = value }));

            // The first month never signals; -30 does not, as -40 disarmed the run; 0 re-arms.
            viewModel.ChangeSeriesCommand.Execute(new DateTime(2019, 12, 1));
            Assert.Equal(new[] { "2020-02-29 -40", "2020-07-31 -5" }, Signals(viewModel));

            // A month dated on the start is skipped, and skipping leaves the rule armed.
            viewModel.ChangeSeriesCommand.Execute(new DateTime(2020, 2, 29));
            // With February excluded, March at -45 becomes the first month shown, so April's rise
            // to -30 signals where February's -40 did before.
            Assert.Equal(new[] { "2020-04-30 -30", "2020-07-31 -5" }, Signals(viewModel));
        }
    }
}
