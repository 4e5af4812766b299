using System;
using System.Linq;

using Silverlight.Charting.Charts.Infrastructure;
using Silverlight.Charting.Charts.ViewModels;

namespace Silverlight.Charting.Charts.Example
{
    /// <summary>
    /// Does the host page's part and the views' part for the view models, since the Silverlight
    /// host cannot run here: init parameters come as Key=Value arguments, and each range the chart
    /// would show is printed.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var mainViewModel = new MainViewModel();
            mainViewModel.ChartChanged += MainViewModel_ChartChanged;

            // As MainView_Loaded: only the "Chart" key is acted on, CanExecute first.
            foreach (var pair in args.Select(arg => arg.Split(new[] { '=' }, 2)))
            {
                if (pair.Length == 2 && pair[0] == "Chart" && mainViewModel.ChangeChartCommand.CanExecute(pair[1]))
                {
                    mainViewModel.ChangeChartCommand.Execute(pair[1]);
                }
            }

            if (mainViewModel.Chart == Enums.ChartType.None)
            {
                Console.WriteLine("No chart is shown: give an init parameter such as Chart=Coppock.");
            }
        }

        private static void MainViewModel_ChartChanged(object sender, ChartChangedEventArgs e)
        {
            switch (((MainViewModel)sender).Chart)
            {
                case Enums.ChartType.Coppock:
                    ShowCoppockView();
                    break;
            }
        }

        private static void ShowCoppockView()
        {
            // As CoppockView's resources and its SeriesChanged hook.
            var viewModel = new CoppockViewModel();
            viewModel.SeriesChanged += (sender, e) => PrintChart(viewModel);
            PrintChart(viewModel);

            // As the 5, 2 and 1 year range buttons.
            foreach (var parameter in new[] { viewModel.FiveYearSeriesCommandParameter, viewModel.TwoYearSeriesCommandParameter, viewModel.OneYearSeriesCommandParameter })
            {
                if (viewModel.ChangeSeriesCommand.CanExecute(parameter))
                {
                    viewModel.ChangeSeriesCommand.Execute(parameter);
                }
            }
        }

        private static void PrintChart(CoppockViewModel viewModel)
        {
            Console.WriteLine(viewModel.ChartTitle);
            Console.WriteLine("  X axis: {0} to {1}, every {2} {3}", viewModel.SeriesStart.ToShortDateString(),
                              viewModel.AxisXMaximum.ToShortDateString(), viewModel.AxisXInterval, viewModel.AxisXIntervalType);
            Console.WriteLine("  Y axis: {0} to {1}, every {2}", viewModel.AxisYMinimum, viewModel.AxisYMaximum, viewModel.AxisYInterval);
            Console.WriteLine("  Months shown: {0}", viewModel.CoppockData.SeriesData.Count(item => viewModel.IncludeInSeries(item.Date)));

            // As CoppockView's marker tooltip.
            foreach (var item in viewModel.GetSignalItems())
            {
                Console.WriteLine("  Signal: Date:  {0}  Value: {1}", item.Date.ToShortDateString(), item.Value);
            }
        }
    }
}
