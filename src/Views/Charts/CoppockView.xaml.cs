/*
 * Code-behind for a chart that plots a line series from a filtered collection view and overlays
 * signal markers on the chart's plot canvas. A filter handler asks the view model whether each
 * item's date belongs in the series. When the view model reports a new series start, the view is
 * refreshed, the canvas is cleared and the markers are redrawn. Each marker is placed by matching
 * a signal item's position in the filtered view to the same index in the line series' rendered
 * points.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

using Silverlight.Charting.Charts.Infrastructure;
using Silverlight.Charting.Charts.Model;
using Silverlight.Charting.Charts.ViewModels;

namespace Silverlight.Charting.Charts.Views.Charts
{
    public partial class CoppockView
    {
        public CoppockView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolved from the page resources on each access, so it is always the instance stored
        /// under that key.
        /// </summary>
        private CoppockViewModel ViewModel
        {
            get { return (CoppockViewModel)Resources["coppockViewModel"]; }
        }

        private CollectionViewSource DataView
        {
            get { return (CollectionViewSource)LayoutRoot.Resources["coppockDataView"]; }
        }

        private LineSeries CoppockSeries
        {
            get { return (LineSeries)coppockChart.Series[0]; }
        }

        /// <summary>
        /// Looks up the named canvas inside the chart's template root, which ChartRoot takes to be
        /// the chart's first visual child.
        /// </summary>
        private Canvas ChartAreaCanvas
        {
            get { return ChartRoot.FindName("ChartAreaCanvas") as Canvas; }
        }

        private Grid ChartRoot
        {
            get { return VisualTreeHelper.GetChild(coppockChart, 0) as Grid; }
        }

        /// <summary>
        /// Builds a vertical dashed line at x, running from the canvas top (0) down to y. The dash
        /// array {2, 4} draws 2 units and skips 4, measured in multiples of the 1-pixel stroke.
        /// </summary>
        private static Line GetDashedLine(Color color, double x, double y)
        {
            return new Line
                       {
                           Stroke = new SolidColorBrush(color),
                           StrokeThickness = 1,
                           StrokeDashArray = new DoubleCollection { 2, 4 },
                           X1 = x,
                           X2 = x,
                           Y1 = 0,
                           Y2 = y
                       };
        }

        /// <summary>
        /// The margin shifts the top-left corner by half the diameter so the circle is centred on
        /// (x, y). For example, diameter 10 at (100, 50) gives left and top margins of 95 and 45.
        /// </summary>
        private static Ellipse GetEllipse(double diameter, Color color, double x, double y)
        {
            return new Ellipse
                       {
                           Height = diameter,
                           Width = diameter,
                           Margin = new Thickness(x - (diameter / 2), y - (diameter / 2), 0, 0),
                           Fill = new SolidColorBrush(color)
                       };
        }

        private static TextBlock GetTooltipText(DataItem item)
        {
            return new TextBlock
                       {
                           Inlines =
                               {
                                   new Run { Text = string.Format("Date:  {0}", item.Date.ToShortDateString()) },
                                   new LineBreak(),
                                   new Run { Text = string.Format("Value: {0}", item.Value) }
                               }
                       };
        }

        private void SeriesData_Filter(object sender, FilterEventArgs e)
        {
            // Items are accepted by default; only non-null items get their acceptance from the
            // view model's date test.
            if (e.Item != null)
            {
                // ReSharper disable PossibleNullReferenceException
                e.Accepted = ViewModel.IncludeInSeries(((DataItem)e.Item).Date);
                // ReSharper restore PossibleNullReferenceException
            }
        }

        private void ViewModel_SeriesStartChanged(object sender, SeriesStartChangedEventArgs e)
        {
            // Refresh reapplies the filter so the view matches the new start. The old markers are
            // removed before drawing so they do not pile up.
            DataView.View.Refresh();

            ChartAreaCanvas.Children.Clear();

            DrawSignalMarkers();
        }

        private void LineSeries_Loaded(object sender, RoutedEventArgs e)
        {
            // Draws over whatever the canvas already holds, without clearing it first.
            DrawSignalMarkers();
        }
        private void DrawSignalMarkers()
        {
            // Forcing layout first makes the series' Points reflect the current data before their
            // positions are read.
            CoppockSeries.UpdateLayout();

            foreach (var item in ViewModel.GetSignalItems())
            {
                // The item's index in the filtered view is used as the index into the rendered
                // points, which relies on the series plotting the view's items in the same order.
                var point = CoppockSeries.Points[DataView.View.Cast<DataItem>().ToList().IndexOf(item)];

                var dashedLine = GetDashedLine(Colors.Gray, point.X, ChartAreaCanvas.ActualHeight);
                var blackEllipse = GetEllipse(10, Colors.Black, point.X, point.Y);
                // The 8-pixel gray circle sits over the 10-pixel black one, leaving a 1-pixel
                // black ring. Only the gray circle carries the date and value tooltip.
                var grayEllipse = GetEllipse(8, Colors.DarkGray, point.X, point.Y);
                ToolTipService.SetToolTip(grayEllipse, GetTooltipText(item));

                // have to add line through the data points in reverse order for the tooltip to work
                ChartAreaCanvas.Children.Add(dashedLine); // line through data points
                ChartAreaCanvas.Children.Add(blackEllipse); // black data point
                ChartAreaCanvas.Children.Add(grayEllipse); // gray data point
            }
        }
    }
}
